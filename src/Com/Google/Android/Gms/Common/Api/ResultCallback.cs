namespace Com.Google.Android.Gms.Common.Api
{
/// <summary>
/// A listener for results.
/// </summary>
public interface ResultCallback<R> where R : Result
{

		/// <summary>
		/// Called with the finished result; R must implement Result.
		/// </summary>
		void onResult (R result);
}
}
