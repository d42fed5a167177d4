/*
 * Serializable exception that adds a Dex3ExportErrorReason and a CallingAssembly text to the
 * standard message and inner exception. Every constructor sets ErrorReason, to Unknown unless a
 * reason is passed, and ends by calling Initialize to fill CallingAssembly. ToString appends both
 * values after the base text, and GetObjectData stores CallingAssembly alongside the base data.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;

namespace Autodesk.Civil.CivilView {
	[Serializable]
	public class Dex3ExportException : Exception {
		public string CallingAssembly { get; private set; } = null;

		public Dex3ExportErrorReason ErrorReason { get; set; }

		// Inherited

		public Dex3ExportException()
			: base() {
			ErrorReason = Dex3ExportErrorReason.Unknown;
			Initialize();
		}

		public Dex3ExportException(string message)
		   : base(message) {
			ErrorReason = Dex3ExportErrorReason.Unknown;
			Initialize();
		}

		public Dex3ExportException(string message, Exception innerException)
			: base(message, innerException) {
			ErrorReason = Dex3ExportErrorReason.Unknown;
			Initialize();
		}

		protected Dex3ExportException(SerializationInfo info, StreamingContext context)
			: base(info, context) {
			ErrorReason = Dex3ExportErrorReason.Unknown;
			if (info == null) {
				throw new ArgumentNullException(Localizer.Get("ExceptionErrorArgumentInfoNull"),
					Localizer.Get("ExceptionErrorSerializationInfoNull"));
			}
			Initialize();
		}

		public Dex3ExportException(Dex3ExportErrorReason errorReason) :
			base() {
			ErrorReason = errorReason;
			Initialize();
		}

		public Dex3ExportException(string message, Dex3ExportErrorReason errorReason) :
			base(message) {
			ErrorReason = errorReason;
			Initialize();
		}

		public Dex3ExportException(string message, Exception innerException,
			Dex3ExportErrorReason errorReason) :
			base(message, innerException) {
			ErrorReason = errorReason;
			Initialize();
		}

		protected Dex3ExportException(SerializationInfo info,
			StreamingContext context, Dex3ExportErrorReason errorReason) :
			base(info, context) {
			ErrorReason = Dex3ExportErrorReason.Unknown;
			if (info == null) {
				throw new ArgumentNullException(Localizer.Get("ExceptionErrorArgumentInfoNull"),
					Localizer.Get("ExceptionErrorSerializationInfoNull"));
			}

			ErrorReason = errorReason;
			Initialize();
		}

		/// <summary>
		/// Takes the full name from Assembly.GetCallingAssembly. A SecurityException yields the
		/// Localizer.Get text for ExceptionErrorPermissionDenied, and any other failure yields the
		/// ExceptionErrorInformationAccess text instead of propagating.
		/// </summary>
		private void Initialize() {
			try {
				CallingAssembly = Assembly.GetCallingAssembly().FullName;
			} catch (System.Security.SecurityException) {
				CallingAssembly = Localizer.Get("ExceptionErrorPermissionDenied");
			} catch {
				CallingAssembly = Localizer.Get("ExceptionErrorInformationAccess");
			}
		}

		public override string ToString() {
			StringBuilder output = new StringBuilder(128);

			output.Append(base.ToString());

			// Adds a blank line, then the reason name and the assembly text each on its own line,
			// only when the base text is non-empty.
			if (output.Length > 0) {
				output.Append(Environment.NewLine +
							  Environment.NewLine);

				output.Append("Exception Reason : " + ErrorReason.ToString() +
							  Environment.NewLine);

				output.Append("Assembly Name : " +
							  CallingAssembly +
							  Environment.NewLine);
			}
			return output.ToString();
		}

		/// <summary>
		/// Only CallingAssembly is added, under the key callingAssembly; ErrorReason is not stored,
		/// and the deserializing constructors refill CallingAssembly through Initialize rather than
		/// reading this key.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {

			info.AddValue("callingAssembly", CallingAssembly);
			base.GetObjectData(info, context);
		}
	}
}
