// Stand-in for the host bridge of the drainage analysis add-in: the signed-in user's id.
using System;

namespace Autodesk.Civil.IDDA.Mgd
{
    /// <summary>
    /// The user id is the part of the session token before the first '.', as the token is issued
    /// for the signed-in user; the OS user name when nobody is signed in.
    /// </summary>
    public static class TokenUtils
    {
        public static string GetUserId()
        {
            var token = ServiceUtils.GetO2Tk("data:read");
            if (string.IsNullOrEmpty(token))
            {
                return Environment.UserName;
            }
            int dot = token.IndexOf('.');
            return dot > 0 ? token.Substring(0, dot) : token;
        }
    }
}
