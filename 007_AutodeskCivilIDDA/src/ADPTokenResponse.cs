namespace Autodesk.Civil.IDDA
{
    /// <summary>The sign-in token handed to the page, wrapped as the page reads it.</summary>
    public class ADPTokenResponse<T>
    {
        public ADPTokenResponse(T token)
        {
            this.token = token;
        }

        public T token { get; set; }
    }
}
