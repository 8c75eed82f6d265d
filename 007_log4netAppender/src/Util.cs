/*
 * Declares two plain value types: three integer settings, and a count paired with a native
 * pointer.
 */
using System;


namespace log4net.Appender {
  internal struct arm_subbuffer_charset {
    internal int format;
    internal int charset;
    internal int flags;
  }

  internal struct arm_buffer4 {
    internal int count;
    internal nint subbuffer_array_ptr;
  }
}
