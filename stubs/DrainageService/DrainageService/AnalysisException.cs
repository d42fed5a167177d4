// Stand-in for the cloud drainage analysis service: an analysis that cannot be run on its input.
using System;

namespace DrainageService
{
    public sealed class AnalysisException : Exception
    {
        public AnalysisException(string message) : base(message) { }
    }
}
