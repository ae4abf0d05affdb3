/*
 * Turns an exception into display text: null gives null, an AggregateException joins its inner
 * messages one per line, and any other exception gives its Message.
 */
using System;
using System.Linq;

namespace Common
{
	public static class ExceptionEx
	{
		public static string GetErrorString(this Exception @this)
		{
			if (@this == null)
			{
				return null;
			}

			var composite = @this as AggregateException;
			if (composite != null)
			{
				return string.Join(Environment.NewLine, composite.InnerExceptions.Select(e => e.Message));
			}
			else
			{
				return @this.Message;
			}
		}
	}
}
