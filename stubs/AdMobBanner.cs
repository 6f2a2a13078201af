// Stand-in for the AdMob banner: it reaches no network.
public class AdMobBanner {
    public static AdMobBanner instance = new();
    public void ShowBanner() => System.Console.WriteLine("AdMob banner shown");
}
