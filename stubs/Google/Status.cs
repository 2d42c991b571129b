// Stand-in for the Java binding type com.google.android.gms.common.api.Status (Google Play services).
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }
}
