namespace com.google.zxing
{
    /// <summary>
    /// This class hierarchy provides a set of methods to convert luminance data to 1 bit data.
    /// It allows the algorithm to vary polymorphically, for example allowing a very fast algorithm
    /// for an embedded platform and a slower but more accurate algorithm for a desktop.
    /// </summary>
    public abstract class Binarizer
    {
        private LuminanceSource source;

        /// <returns> >The 2D array of bits for the image. Each {@code true} means black.
        public abstract com.google.zxing.common.BitMatrix BlackMatrix{ get; }

        /// <returns> The underlying LuminanceSource.
        public virtual LuminanceSource LuminanceSource
        {
            get
            {
                return source;
            }
        }

        /// <summary>
        /// Converts one row of luminance data to 1 bit data. May actually do the conversion, or return
        /// cached data. Callers should assume this method is expensive and call it as seldom as possible.
        /// This method is intended for decoding 1D barcodes and may choose to apply sharpening.
        /// </summary>
        /// <param name="y"> The row to fetch, which must be in [0, bitmap height)
        /// </param>
        /// <param name="row"> An optional preallocated array. If null or too small, it will be a newly allocated. If used, this array will not be returned.
        /// </param>
        /// <returns> The array of bits for this row (true means black).
        /// </returns>
        public abstract com.google.zxing.common.BitArray getBlackRow(int y, com.google.zxing.common.BitArray row);
        public abstract Binarizer createBinarizer(LuminanceSource source);

        protected internal Binarizer(LuminanceSource source)
        {
            if (source == null)
            {
                throw new System.ArgumentException("Source must be non-null.");
            }
            this.source = source;
        }
    }
}
