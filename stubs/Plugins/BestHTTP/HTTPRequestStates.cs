// Stand-in for BestHTTP's HTTPRequestStates: the states a request passes through.
namespace BestHTTP
{
	public enum HTTPRequestStates
	{
		Initial,
		/// <summary>
		/// BestHTTP also has Queued after Initial, so later values differ by one.
		/// </summary>
		Processing,
		Finished,
		Error,
		Aborted,
		ConnectionTimedOut,
		TimedOut
	}
}
