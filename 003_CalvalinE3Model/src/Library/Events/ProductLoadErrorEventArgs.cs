/*
 * Event data carrying the path of a product file that failed to load, and the error message.
 */
using System;

namespace Calvalin.E3.Model.Library.Events
{
	public class ProductLoadErrorEventArgs : EventArgs
	{
		public readonly String Filepath;
		public readonly String Message;

		public ProductLoadErrorEventArgs(String filepath, String message)
		{
			Filepath = filepath;
			Message = message;
		}
	}
}
