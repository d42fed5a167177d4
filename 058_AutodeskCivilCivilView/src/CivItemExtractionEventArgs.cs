/*
 * Carries a status message and a percentage for extraction events; the percentage is zero when
 * omitted.
 */
using System;

namespace Autodesk.Civil.CivilView{
	public sealed class CivItemExtractionEventArgs : System.EventArgs {

		public CivItemExtractionEventArgs(string message, int percentage = 0) {
			Message = message;
			Percentage = percentage;
		}

        public string Message { get; private set; }
        public int Percentage { get; private set; }
	}
}
