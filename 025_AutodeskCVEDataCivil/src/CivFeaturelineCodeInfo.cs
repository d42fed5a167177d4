using System.Text;
using System.Linq;
using System.IO;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// Code information for vertex code names.
    /// <para>Connected</para>
    /// <para>    True if the code name creates a connection between disjointed regions</para>
    /// <para>    False if the code name always starts new regions</para>
    /// <para>Drawn</para>
    /// <para>    True if the code name is supposed to be drawn when constructed</para>
    /// <para>    False if the code name is never supposed to be drawn</para>
    /// </summary>
    public class CivFeaturelineCodeInfo
    {
        #region Public properties

        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// True if part of a legacy featureline
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>
        ///  True if part of a legacy featureline code drawn
        /// </summary>
        public bool IsDrawn { get; set; }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public CivFeaturelineCodeInfo()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CivFeaturelineCodeInfo(string code, bool isConnected, bool isDrawn)
        {
            // Fields are stored as given; a null code is allowed here.
            Code = code;
            IsConnected = isConnected;
            IsDrawn = isDrawn;
        }

        #endregion

        #region IO

        /// <summary>
        /// Reads a serialized item from an open binary reader
        /// </summary>
        /// <param name="br">Binary reader</param>
        public void Read(BinaryReader br)
        {
            // Layout is the code string, then the connected flag, then the drawn flag; Write must
            // keep this order.
            Code = IoHelper.ReadString(br);
            IsConnected = br.ReadBoolean();
            IsDrawn = br.ReadBoolean();
        }

        /// <summary>
        /// Writes this source data to an open binary writer
        /// </summary>
        /// <param name="bw">Open binary writer</param>
        public void Write(BinaryWriter bw)
        {
            IoHelper.Write(bw, Code);
            bw.Write(IsConnected);
            bw.Write(IsDrawn);
        }

        /// <summary>
        /// Converts this source data to a human readable format.
        /// </summary>
        public string AsText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Code         : {0}\n", Code);
            sb.AppendFormat("IsConnected  : {0}\n", IsConnected);
            sb.AppendFormat("IsDrawn      : {0}\n", IsDrawn);
            return sb.ToString();
        }

        #endregion
    }
}
