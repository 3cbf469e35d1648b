/*
 * Static helpers read 16- and 32-bit integers from a byte array at a given offset, in big-endian
 * (high byte first) or little-endian order, and int2be writes a 16-bit value back big-endian.
 * Offsets are not checked, so the array must hold every byte read or written.
 */
namespace TTR01U21 {
  public class BELE {
    internal static short be2i16 (byte[] bb, int a)
    {
      ushort v=0;
      v|=(ushort)(bb[a++]<<8);
      v|=(bb[a]);
      // The cast keeps the bits, so bytes 0xFF,0xFE give -2 rather than 65534.
      return (short)v;
    }
    internal static ushort be2u16 (byte[] bb, int a)
    {
      ushort v=0;
      v|=(ushort)(bb[a++]<<8);
      v|=(bb[a]);
      return v;
    }
    internal static ushort le2u16 (byte[] bb, int a)
    {
      ushort v=0;
      v|=(bb[a++]);
      v|=(ushort)(bb[a]<<8);
      return v;
    }
    //*************************
    internal static uint be2u32 (byte[] bb, int i)
    {
      uint res=0;
      res|=((uint)bb[i])<<24;
      res|=((uint)bb[i+1])<<16;
      res|=((uint)bb[i+2])<<8;
      res|=(bb[i+3]);
      return res;
    }
    //*************************
    internal static int be2i32 (byte[] bb, int i)
    {
      uint res=0;
      res|=((uint)bb[i    ])<<24;
      res|=((uint)bb[i+1])<<16;
      res|=((uint)bb[i+2])<<8;
      res|=(bb[i+3]);
      return (int)res;
    }


    //*************************
    internal static uint le2u32 (byte[] bb, int i)
    {
      uint res=0;
      res|=(bb[i++]);
      res|=((uint)bb[i++]) << 8;
      res|=((uint)bb[i++]) <<16;
      res|=((uint)bb[i  ]) <<24;
      return res;
    }
    internal static int le2i32 (byte[] bb, int i)
    {
      int res=0;
      res|=(bb[i++]);
      res|=bb[i++] << 8;
      res|=bb[i++] <<16;
      res|=bb[i  ] <<24;
      return res;
    }
    internal static short le2i16 (byte[] bb, int a)
    {
      int v=0;
      v|=(bb[a++]);
      v|=(bb[a]<<8);
      return (short)v;
    }
    internal static void int2be (byte[] bb, int v, int a)
    {
      // Only the low 16 bits of v are stored: 0x1234 becomes 0x12 then 0x34, and higher bits are
      // dropped.
      bb[a]=(byte)(v>>8);
      bb[a+1]=(byte)v;
    }
  }
}
