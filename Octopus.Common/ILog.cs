using System;

namespace Octopus.Common
{
	/// <summary>
	/// Log
	/// </summary>
	public interface ILog
	{
		/// <summary>
		/// Write a debug message
		/// </summary>
		/// <param name="message">message</param>
		void Debug(string message);

		/// <summary>
		/// Write an info message
		/// </summary>
		/// <param name="message">message</param>
		void Info(string message);

		/// <summary>
		/// Write an exception
		/// </summary>
		/// <param name="exception">exception</param>
		void Error(Exception exception);

		/// <summary>
		/// Write an error message
		/// </summary>
		/// <param name="message">message</param>
		void Error(string message);

		/// <summary>
		/// Write an error message with its exception
		/// </summary>
		/// <param name="message">message</param>
		/// <param name="exception">exception</param>
		void Error(string message, Exception exception);

		/// <summary>
		/// Clean logs
		/// </summary>
		/// <param name="days">days</param>
		void CleanLogs(int days);
	}
}
