namespace Octopus.Common
{
	/// <summary>
	/// 计划任务回调函数
	/// </summary>
	public enum ScheduleCalBackEnum
	{
		/// <summary>保存计划任务成功</summary>
		SaveSuccess = 1,
		/// <summary>保存计划任务失败</summary>
		SaveFailed = 2,
		/// <summary>启动计划任务成功</summary>
		StartSuccess = 3,
		/// <summary>启动计划任务失败</summary>
		StartFailed = 4,
		/// <summary>停止计划任务成功</summary>
		StopSuccess = 5,
		/// <summary>停止计划任务失败</summary>
		StopFailed = 6
	}
}
