namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// represents the image description to load correct size
    /// </summary>
    public sealed class ImageDescription
    {
        /// <summary>
        /// gets or sets the size prefix for the images
        /// </summary>
        public string Prefix { get; set; }
        /// <summary>
        /// gets or sets the appropriate image with
        /// </summary>
        public double Width { get; set; }
        /// <summary>
        /// gets or sets the appropriate image height
        /// </summary>
        public double Height { get; set; }
    }
}
