namespace Octopus.Common
{
	/// <summary>
	/// Asynchronous
	/// </summary>
	public interface IAsync
	{
		/// <summary>
		/// Start
		/// </summary>
		void Start();

		/// <summary>
		/// Wait
		/// </summary>
		void Wait();

		/// <summary>
		/// Abort
		/// </summary>
		void Abort();

		/// <summary>
		/// IsCompleted
		/// </summary>
		bool IsCompleted
		{
			// True once the work has finished; callers can poll this instead of blocking in Wait.
			get;
		}
	}
}
