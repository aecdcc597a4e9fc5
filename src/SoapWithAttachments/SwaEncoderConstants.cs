/*
 * Defines one shared string constant naming the SOAP attachment property.
 */
namespace TelbeLio.SoapWithAttachments {
    public static class SwaEncoderConstants {
        public const string AttachmentProperty = "swa_encoder_soap_attachment";
    }
}
