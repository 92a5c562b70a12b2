/*
 * Exception that always reports the same fixed message, whatever the caller supplies.
 */
using System;

namespace Rendario.Applications.Perseus.Project
{
	public class MatrixNotInvertibleException : Exception
	{
		public override string Message
		{
			get
			{
				return "Resulting matrix is not invertible.";
			}
		}
	}
}
