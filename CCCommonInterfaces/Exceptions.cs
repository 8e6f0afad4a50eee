using System;

namespace CCCommonInterfaces
{
	/// <summary>
	/// Base of the exceptions a step or the engine throws on purpose. The engine unwraps a
	/// step's exception only when it derives directly from this class.
	/// </summary>
	public class CCFException : Exception
	{
		public CCFException() { }

		public CCFException(string strMsg) : base(strMsg) { }

		public CCFException(string strMsg, Exception inner) : base(strMsg, inner) { }
	}

	/// <summary>A step failed; UMI is the id of the message that tells why.</summary>
	public class StepException : CCFException
	{
		public int UMI;

		public StepException(int lUmiID, string strMsg) : base(strMsg)
		{
			UMI = lUmiID;
		}
	}

	/// <summary>The engine failed; UMI is the id of the message that tells why.</summary>
	public class EngineException : CCFException
	{
		public int UMI;

		public EngineException(int lUmiID, string strMsg) : base(strMsg)
		{
			UMI = lUmiID;
		}
	}

	/// <summary>A step ends the rest of its execution unit without an error.</summary>
	public class ExecUnitAbortException : CCFException
	{
		public ExecUnitAbortException() { }

		public ExecUnitAbortException(string strMsg) : base(strMsg) { }
	}
}
