/*
 * Wraps an ImageFile.ErrCode in an exception; Message gives ImageTypeNotSupported its own text and
 * every other code the same generic text.
 */
using System;

namespace Jaldavik.Image
{
  public class ImageException : Exception
  {
    public ImageFile.ErrCode ImageErrorCode;

    public ImageException(ImageFile.ErrCode ImageErrorCode)
    {
      this.ImageErrorCode = ImageErrorCode;
    }

    public override string Message
    {
      get
      {
        switch (ImageErrorCode)
        {
          case ImageFile.ErrCode.ImageTypeNotSupported: return "Image type is not supported";
          default                                        : return "Internal error";
        }
      }
    }
  }
}
