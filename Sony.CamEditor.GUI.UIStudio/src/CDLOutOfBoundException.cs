/*
 * Declares an exception type derived from ApplicationException, whose constructors each pass their
 * arguments unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Sony.CamEditor.GUI.UIStudio
{
	public class CDLOutOfBoundException : ApplicationException
	{
		// Constructors 
		public CDLOutOfBoundException()
			: base() { }
		public CDLOutOfBoundException(string msg)
			: base(msg) { }
		public CDLOutOfBoundException(string msg, Exception e)
			: base(msg, e) { }
		/// <summary>
		/// Lets serialization rebuild the exception from stored data.
		/// </summary>
		public CDLOutOfBoundException(SerializationInfo info, StreamingContext context)
			: base(info, context) { }
	}
}
