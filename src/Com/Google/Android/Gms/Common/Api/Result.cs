namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// A result carrying a status.
	/// </summary>
	public interface Result
	{
    /// <summary>
    /// Status describing how the operation behind this result ended.
    /// </summary>
    Status getStatus();
	}
}
