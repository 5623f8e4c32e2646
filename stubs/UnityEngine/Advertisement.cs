// Stand-in for Unity's ad network package: it shows no ad, it only counts the ads asked for.
namespace UnityEngine.Advertisements {
    public static class Advertisement {
        public static int shown;
        public static void Show() {
            shown++;
        }
    }
}
