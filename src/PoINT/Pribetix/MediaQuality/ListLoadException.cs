/*
 * Exception type that wraps an underlying cause together with a descriptive message.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
   public class ListLoadException : System.Exception
   {
      public ListLoadException(string message, Exception innerException) :
         base(message, innerException)
      {
      }
   }
}
