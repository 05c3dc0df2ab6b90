/*
 * Holds one package image for a document on a route plan, with the image as a Base64 string, its
 * upload status and the courier package number.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Image of a package of a document.
    /// </summary>
    public class PackageImage
    {
        public int RoutePlanId { get; set; }
        public string RoutePlanName { get; set; }
        public int DocumentHeadId { get; set; }
        public int UploadStatus { get; set; }
        public string CourierPackageNumber { get; set; }
        public DateTime InsertDate { get; set; }
        /// <summary>
        /// Base64 text, so the image bytes must be decoded before use.
        /// </summary>
        public string ImageBase64 { get; set; }
    }
}
