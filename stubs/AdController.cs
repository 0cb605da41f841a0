// Stand-in for a display-ad SDK's AdController: an ad service, not rebuilt. Setting up and loading
// an ad do nothing, and no ad is ever shown. See README.md.
public static class AdController
{
    public const int TYPE_DISPLAY = 0;

    public static void initAdWithSectionId(string sectionId, int type)
    {
    }

    public static void loadAd()
    {
    }
}
