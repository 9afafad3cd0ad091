/*
 * Declares a result contract that exposes a Status, and a callback typed to any such result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}

	public interface ResultCallback<R> where R : Result
	{
		void onResult(R result);
	}
}
