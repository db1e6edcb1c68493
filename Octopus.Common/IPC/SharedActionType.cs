/*
 * Lists int action codes exchanged about tasks, watched processes and the export process over the
 * channel.
 */
namespace Octopus.Common.IPC
{
	public enum SharedActionType : int
	{
		None = 0,
		EditTask = 1,
		StopTaskLocal = 2,
		StopTaskLocalOK = 3,
		TaskReviewerClosed = 4,
		StartTaskLocal = 5,
		StartTaskLocalOK = 6,
		StartTaskLocalFailed = 7,
		TaskFinished = 8,
		PushWatchingProcess = 9,
		PopWatchingProcess=10,
		CloseExportProcess=11,
		ExportProcessStatus=12,
		SaveTask=13
	}
}
