using System.Runtime.CompilerServices;

namespace Com.Google.Android.Gms.Common.Api {
	/// <summary>
	/// <para>The result of a call.  This type should be specialized for the type of call it represents. </para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/common/api/Result
	/// </java-name>
	public interface Result
	{

		/// <summary>
		/// <para>Gets the status of the request. Use this to identify specific errors if the call failed.</para>
		/// </summary>
		/// <returns>
		/// <para>The status associated with this result. Never null. </para>
		/// </returns>
		/// <java-name>
		/// getStatus
		/// </java-name>
		global::Com.Google.Android.Gms.Common.Api.Status getStatus ();
	}

	/// <summary>
	/// <para>A callback interface used to notify asynchronous api calls when the result is ready. This should be used in conjunction with the Result and PendingResult APIs on asynchronous calls. </para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/common/api/ResultCallback
	/// </java-name>
	public interface ResultCallback<R>
		where R : global::Com.Google.Android.Gms.Common.Api.Result
	{

		/// <summary>
		/// <para>Called when the result is ready. Implementors should first check to see if the result has an error status and, if so, handle it. </para>
		/// </summary>
		/// <java-name>
		/// onResult
		/// </java-name>
		void onResult (R arg_Result_1);
	}
}
