// Stand-in for the Google in-app billing plug-in. There is no store here: every purchase answers
// unpaid, so nothing is unlocked or charged.
public class GoogleIAB
{
    static readonly GoogleIAB instance = new GoogleIAB();

    public static GoogleIAB Instance() => instance;

    public void Purchase(string sku, string payload)
    {
        System.Console.WriteLine("Purchase " + sku + ": not paid");
    }
}
