/*
 * Sends each game update as one GET request to the PHP endpoint, carrying the serialized update,
 * client id, partner, bundle id and version as URL-escaped query values.
 */
using System.Collections;
using UnityEngine;

public class PhpReporter : AbstractStatisticReporter
{
    public override void Write(GameUpdate gameUpdate)
    {
        var resultJson = gameUpdate.Serialize();
        var request =
            string.Format(
                "{0}?s={1}&clientid={2}&partner={3}&game={4}&version={5}", 
                StatisticsSetup.PhpUrl, 
                WWW.EscapeURL(resultJson), 
                WWW.EscapeURL(Auth.GetClientUid()),
                WWW.EscapeURL(PartnerSetup.partner.ToString()),
                WWW.EscapeURL(The.config.bundleID),
                WWW.EscapeURL(The.config.Version)
            );
        
        // Runs on a coroutine so Write does not block.
        Integration.StartCoroutine(SendRequest(request));
    }
    
    
    private static IEnumerator SendRequest(string request)
    {
        // The response is never read; the using block disposes the request after it completes.
        using (var www = new WWW(request)) {
            yield return www;
        }
    }
    public override void Init()
    {
    }

    public override void Shutdown()
    {
     
    }
}
