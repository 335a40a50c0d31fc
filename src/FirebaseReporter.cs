/*
 * Forwards selected game statistics to Firebase Analytics. Init builds app options from the game
 * config, creates the Firebase app and turns on analytics collection; Write then filters each
 * update's stats by type and sends them through logEvent, and Shutdown terminates analytics.
 */
using System.Linq;
using UnityEngine;
using FirebaseAnalytics = Firebase.Analytics;
using Parameter = Firebase.Analytics.Parameter;

public class FirebaseReporter : AbstractStatisticReporter
{
  private Firebase.App firebaseApp;

    public override void Write(GameUpdate gameUpdate)
    {
        foreach (var stat in gameUpdate.stats)
        {
            // Only these stat types are logged under their own serialized name; stats of any other
            // type except PurchaseEventStat are dropped.
            if (stat is LevelStat|| 
                stat is UnregisterStat||
                stat is GameInit||
                stat is StartLevelStat||
                stat is InviteFriendStat||
                stat is ActivateBooster||
                stat is PurchaseItemStat||
                stat is PassGateStat)
            {
                logEvent(stat);
            }
            else if (stat is PurchaseEventStat)
            {
                // Purchases are logged under Firebase's standard ecommerce purchase event name
                // instead of the stat's own name.
                logEvent(stat, FirebaseAnalytics.EventEcommercePurchase);
            }
        }

    }

    public override void Init()
    {
        var options = new Firebase.AppOptions();
        options.APIKey = The.config.firebaseAPIKey;
        options.DatabaseURL = The.config.firebaseDatabaseURL;
        options.AppID = The.config.googleAppId;
        options.MessageSenderID = The.config.gcmSenderId;
        firebaseApp = Firebase.App.Create(options);
        FirebaseAnalytics.Initialize(firebaseApp);
        FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);
    }

    public override void Shutdown()
    {
        FirebaseAnalytics.Terminate();
    }

    /// <summary>
    /// The first serialized entry is taken as the event name and left out of the parameters, so 3
    /// entries give 2 parameters. Currency and price keys are renamed to "currency" and "value". An
    /// empty serialization makes the array size -1; that exception, like any other, is caught and
    /// only logged.
    /// </summary>
    private void logEvent(GameStat stat, string eventType = null)
    {
        try
        {
            var serialized = stat.SerializeJson().ToArray();
            Parameter[] parameters = new Parameter[serialized.Length - 1];
            for (var i = 1; i < serialized.Length; i++)
            {
                var key = serialized[i].Key;
                if (key.Equals("isoCurrencySymbol"))
                {
                    parameters[i - 1] = new Parameter("currency", serialized[i].Value.ToString());
                } else if (key.Equals("priceInLocalCurrency"))
                {
                    parameters[i - 1] = new Parameter("value", serialized[i].Value.ToString());   
                }
                else
                {
                    parameters[i - 1] = new Parameter(key, serialized[i].Value.ToString());   
                }
            }

            // A given eventType overrides the name from the first entry.
            FirebaseAnalytics.LogEvent(eventType ?? serialized[0].Value.ToString(), parameters);   
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
        }
    }
}
