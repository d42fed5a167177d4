/*
 * Plain data holders for subassembly errors: each SubassemblyErrorInfo records a level, the host
 * it refers to, a description and whether to show it. SubassemblyErrorCenter keeps a list of them
 * that starts empty and can only be created within this assembly.
 */
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class SubassemblyErrorInfo
    {
        public ErrorLevel mErrorLevel { get; set; }
        public string mErrorHost { get; set; }
        public string mErrorDescption { get; set; }
        public bool mShowError { get; set; }

        public SubassemblyErrorInfo(ErrorLevel _mErrorLevel, string _mErrorHost, string _mErrorDescption, bool _mShowError)
        {
            mErrorLevel = _mErrorLevel;
            mErrorHost = _mErrorHost;
            mErrorDescption = _mErrorDescption;
            mShowError = _mShowError;
        }
    }

    public class SubassemblyErrorCenter
    {
        public List<SubassemblyErrorInfo> mErrorInfoList { get; set; }

        internal SubassemblyErrorCenter()
        {
            mErrorInfoList = new List<SubassemblyErrorInfo>();
        }
    }
}
