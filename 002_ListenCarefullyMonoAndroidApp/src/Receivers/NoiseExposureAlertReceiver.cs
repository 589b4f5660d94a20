/*
 * SetAlarm registers a one-shot wakeup alarm a minute ahead that broadcasts to this receiver. When
 * the alarm fires, OnReceive builds the alert notification from string resources and posts it.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace ListenCarefullyMono.AndroidApp.Receivers
{
    /// <summary>
    /// Posts the noise exposure notification when the alarm that SetAlarm sets goes off.
    /// </summary>
    [BroadcastReceiver]
    public class NoiseExposureAlertReceiver : BroadcastReceiver
    {
        const int NotificationId = 1;

        /// <summary>
        /// The alert comes a minute after the exposure limit is passed.
        /// </summary>
        const long AlertDelayMs = 60 * 1000;

        public static void SetAlarm(Context context)
        {
            var intent = new Intent(context, typeof(NoiseExposureAlertReceiver));
            // Each call uses the same request code and the same target, with UpdateCurrent. A
            // second call therefore gets the same pending intent, and the alarm manager replaces
            // the earlier alarm instead of adding another.
            var pendingIntent = PendingIntent.GetBroadcast(context, 0, intent, PendingIntentFlags.UpdateCurrent);
            var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            // The elapsed-realtime clock counts from boot and keeps running during sleep; the
            // wakeup type wakes the device to deliver the alarm.
            alarmManager.Set(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + AlertDelayMs, pendingIntent);
        }

        public override void OnReceive(Context context, Intent intent)
        {
            var notification = new Notification.Builder(context)
                .SetContentTitle(context.Resources.GetString(Resource.String.Noise_Exposure_Alert_Title))
                .SetContentText(context.Resources.GetString(Resource.String.Noise_Exposure_Alert_Body))
                .SetSmallIcon(Resource.Drawable.icon)
                .SetAutoCancel(true)
                .Build();
            var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            // The id is fixed, so a second alert replaces one that is still shown instead of
            // stacking.
            notificationManager.Notify(NotificationId, notification);
        }
    }
}
