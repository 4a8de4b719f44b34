/*
 * An exception that carries a caller-supplied id, reuses the wrapped exception's message, and logs
 * that message with its stack trace when constructed.
 */
using System;

namespace Util
{
	public class AVAException :System.Exception
	{
		string exceptionId;
		public string ExceptionId
		{
			get
			{
				return exceptionId;
			}
		}
		public AVAException(string exceptionId,Exception ex) : base(ex.Message, ex)
		{
			this.exceptionId = exceptionId;
			Log.Logger.Output(ex.Message + "\r\n" + ex.StackTrace);
		}

	}
}
