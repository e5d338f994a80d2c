namespace GoogleMobileAds.Api {
    /// <summary>
    ///     The size of a banner ad, in density-independent pixels.
    /// </summary>
    public class AdSize {
        public AdSize(int width, int height) {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
