// Stand-in for the visual-programming host: how a graph run ended.
using System;

namespace Dynamo.Models
{
    public class EvaluationCompletedEventArgs : EventArgs
    {
        public EvaluationCompletedEventArgs(bool evaluationTookPlace, Exception errorMsg = null)
        {
            EvaluationTookPlace = evaluationTookPlace;
            Error = errorMsg;
        }

        public bool EvaluationTookPlace { get; }

        public Exception Error { get; }

        public bool EvaluationSucceeded => EvaluationTookPlace && Error == null;
    }
}
