/*
 * Exposes one static async method that takes image bytes with a target width and height and
 * returns a byte-array task.
 */
using System;
using System.Threading.Tasks;
using SELDALIX.Core.Util;
using Xamarin.Forms;

namespace ZoomImageDemo
{
    public static class ImageResizer
    {
        public static async Task<Byte[]> ResizeImage(byte[] imageData, float width, float height)
        {      
            byte[] resizedImage = null;
            return resizedImage;
        }
    }
}
