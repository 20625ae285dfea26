// Stand-in for DevExpress.Utils.ImageCollection, built on System.Drawing images: a component holding a list of
// images, filled from a resource ImageStream. A null ImageStream (a resource entry holding no image) leaves the
// list empty, so a form whose resources carry no images still opens.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly List<Image> images = new List<Image>();
        private ImageCollectionStreamer imageStream;

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>The images, in index order.</summary>
        public List<Image> Images
        {
            get { return images; }
        }

        /// <summary>Replaces the images with those of the streamer; null clears them.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return imageStream; }
            set
            {
                imageStream = value;
                images.Clear();
                if (value != null)
                {
                    images.AddRange(value.Images);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The carrier of an ImageCollection's images in resources.</summary>
    public class ImageCollectionStreamer
    {
        private readonly List<Image> images = new List<Image>();

        public ImageCollectionStreamer()
        {
        }

        public ImageCollectionStreamer(IEnumerable<Image> images)
        {
            if (images != null)
            {
                this.images.AddRange(images);
            }
        }

        public List<Image> Images
        {
            get { return images; }
        }
    }
}
