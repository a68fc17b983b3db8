/*
 * Holds a group of background images that move together by a fraction of a displacement, giving
 * each layer its own parallax speed.
 */
using System.Collections.Generic;
using XNACS1Lib;

namespace HiccupsLatest
{
    public class BackgroundLayer
    {
        public List<XNACS1Rectangle> Images;
        public float ParallaxCoefficientX;
        public float ParallaxCoefficientY;

        public BackgroundLayer(float parallaxCoefficientX, float parallaxCoefficientY)
        {
            this.Images = new List<XNACS1Rectangle>();
            this.ParallaxCoefficientX = parallaxCoefficientX;
            this.ParallaxCoefficientY = parallaxCoefficientY;
        }

        /// <summary>
        /// Each image moves by coefficient times displacement per axis, e.g. coefficient 0.5 with
        /// displacementX 4 shifts every image 2 units; zero displacement skips the loop.
        /// </summary>
        public void Update(float displacementX, float displacementY)
        {
            if (displacementX != 0 || displacementY != 0)
            {
                foreach (XNACS1Rectangle image in this.Images)
                {
                    image.CenterX += ParallaxCoefficientX * displacementX;
                    image.CenterY += ParallaxCoefficientY * displacementY;
                }
            }
        }

        public void Add(XNACS1Rectangle image)
        {
            this.Images.Add(image);
        }
    }
}
