/*
 * Reads an Intel HEX text file line by line, checks each record's layout and, unless told not to,
 * its checksum, and copies data-record bytes into a caller buffer whose index 0 stands for
 * StartAddr. Extended segment and extended linear address records set a base that is added to each
 * later data record's 16-bit address. Bytes that fall outside the buffer are clipped, and the
 * address span actually written is kept in the instance fields, which each Load resets first. The
 * return value is a set of bit flags built in State.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace HP25LP
{
    class IntelHex
    {
        const int DATARECORD  = 0;
        const int ENDRECORD   = 1;
        const int EADRRECORD  = 2;
        const int STARTRECORD = 3;
        const int XADRRECORD  = 4;
        const int EIPENTRY    = 5;

        /// <summary>
        /// Bit flags returned by Load; they are OR-combined, except for format and checksum errors,
        /// which replace everything else and end parsing.
        /// </summary>
        public const int NOFILE        = 1;
        public const int WRONGFORMAT   = 2;
        public const int WRONGCHECKSUM = 3;
        public const int WRONGADDR     = 8;
        public const int NOSTARTRECORD = 16;
        public const int NOENDRECORD   = 32;

        const int ADRESSBELOW = 1;
        const int ADRESSABOVE = 2;
        const int DESCENDINGADRESS = 4;

        /// <summary>
        /// Bits for Load's CheckMode argument.
        /// </summary>
        public const int NOCHECKSUMTEST = 1;
        public const int CHECKSTARTRECORD = 2;
        public const int CHECKENDRECORD   = 4;
        
        /// <summary>
        /// MaxAddr and MaxAddrOutOfRange hold one past the last byte, and both pairs use 0/0 to
        /// mean nothing recorded yet.
        /// </summary>
        uint MinAddr = 0;
        uint MaxAddr = 0;
        uint MinAddrOutOfRange = 0;
        uint MaxAddrOutOfRange = 0;
        uint Size      = 0;

        /// <summary>
        /// Folds each hex digit into x four bits at a time, so "1F" gives 31. Returns 0 for null
        /// and -1 as soon as any character is not a hex digit.
        /// </summary>
        int htol (string str)
        {
          int x=0;
          if (str==null) return 0;
          for (int i=0;i<str.Length;i++)
          {
            char c=str[i];
            if (c>='0'&&c<='9')
                c = (char)(c - '0');
            else if (c>='A'&&c<='F')
                c = (char)(c - 'A' + 10);
            else if (c>='a'&&c<='f')
                c = (char)(c - 'a' + 10);
            else
              return (-1);
            x = x<<4;
            x += c;
          }
          return x;
        }

        public int Load(string FileName, ref byte[] Buffer, int StartAddr, int CheckMode)
        {
            byte[]       RecData   = new byte[4 + 256];
            UInt16       Offset    = 0;
            byte         Type      = 0;
            byte         Cks       = 0;
            UInt16       UpperLinearAddr = 0;
            UInt32       LastAddr  = 0;
            int          State     = 0;
            int          Result    = 0;
            string[]     Lines;

            MinAddr           = 0;
            MaxAddr           = 0;
            MinAddrOutOfRange = 0;
            MaxAddrOutOfRange = 0;
            Size              = 0;

            // Missing-record flags start set and are cleared only when that record type is read.
            if ((CheckMode & CHECKSTARTRECORD) != 0) State |= NOSTARTRECORD;
            if ((CheckMode & CHECKENDRECORD)   != 0) State |= NOENDRECORD;

            try
            {
                Lines = File.ReadAllLines(FileName);

                int i,x,y;
                // Parsing stops after an end record, so any lines that follow it are ignored.
                for (int LineNo = 0; LineNo < Lines.Length && Type != ENDRECORD; LineNo++)
                {
                    String s = Lines[LineNo];

                    // Needs at least the colon, count, address and type, which is 9 characters.
                    if (s.Length < 1+2+4+2 || s[0]!=':') // Start Code ":" + byte count + address + type
                    {
                        State = WRONGFORMAT;
                        break;
                    }
                    
                    y = htol(s.Substring(1,2));
                    if (y<0)
                    {
                        State = WRONGFORMAT;
                        break;
                    }
                    // The whole record is 11 + 2*y characters: 4 header bytes, y data bytes and
                    // the checksum, with two hex digits each.
                    if (s.Length < 1+2+4+2+y*2+2) 
                    {
                        State = WRONGFORMAT;
                        break;
                    }

                    i=0;
                    // Decodes count, address high, address low, type, y data bytes and checksum
                    // into RecData. The largest count, 255, fills 260 entries, which is exactly
                    // the array size.
                    while (i<(y+5))
                    {
                        RecData[i] = (byte)htol(s.Substring(1+2*i,2)); 
                        i ++;
                    } 

                    if ((CheckMode & NOCHECKSUMTEST) == 0)
                    {
                        Cks = 0;
                        i=0;
                        // The byte arithmetic wraps mod 256, so 0 minus every byte must equal the
                        // checksum byte. For count 01, address 0000, type 00 and data 41, the sum
                        // is 0x42 and the checksum is 0xBE.
                        while (i<(y+4))
                        {
                          Cks -= RecData[i];
                          i ++;
                        }
                        if (Cks != RecData[y+4])
                        {
                           State = WRONGCHECKSUM;
                           break;
                        }
                    }
                    Type = RecData[3];

                    switch (Type)
                    {
                        case STARTRECORD:
                           State &= ~NOSTARTRECORD;
                           break;
                        case ENDRECORD:
                           State &= ~NOENDRECORD;
                           break;
                        case EADRRECORD:
                           // The extended linear base is kept, so the segment offset adds to it.
                           Offset = (UInt16)((RecData[4]<<8) | RecData[5]);
                           break;
                        case XADRRECORD:
                           UpperLinearAddr = (UInt16)((RecData[4]<<8) | RecData[5]);
                           // A new linear base clears any segment offset set earlier.
                           Offset=0;
                           break;
                        case DATARECORD:
                           // The segment offset is scaled by 16 and the upper linear word by
                           // 65536. For example, Offset 0x1000, UpperLinearAddr 0x0002 and record
                           // address 0x0010 give 0x0010 + 0x10000 + 0x20000 = 0x30010.
                           UInt32 RecAddr = (((UInt32)RecData[1]<<8) | RecData[2]) + (((UInt32)Offset)<<4) + (((UInt32)UpperLinearAddr)<<16);

                           // With a null buffer, records are still checked but no bytes are
                           // stored.
                           if (Buffer != null)
                           {
                              if (RecAddr < LastAddr) 
                                  Result |= DESCENDINGADRESS;

                              x = 4;
                              y = RecData[0];
                              // Drops the leading bytes below StartAddr. With StartAddr 0x100,
                              // RecAddr 0xFC and 16 bytes, x becomes 8 and y becomes 12, so 12
                              // bytes go to Buffer[0] onward.
                              if (RecAddr < StartAddr) 
                              {
                                 y     -= (int)(StartAddr - RecAddr);
                                 x     += (int)(StartAddr - RecAddr);
                                 RecAddr = (uint)StartAddr;
                                 State |= WRONGADDR;
                                 Result |= ADRESSBELOW;
                              }
                              else if (RecAddr + RecData[0] > StartAddr + Buffer.Length) 
                              {
                                 // The out-of-range span keeps the same 0/0 sentinel as the
                                 // in-range span.
                                 if ((MinAddrOutOfRange == 0) && (MaxAddrOutOfRange == 0))
                                 {
                                    MinAddrOutOfRange = MaxAddrOutOfRange = RecAddr;
                                 }
                                 if (RecAddr < MinAddrOutOfRange)
                                 {
                                    MinAddrOutOfRange = RecAddr;
                                 }

                                 if (RecAddr + RecData[0] > MaxAddrOutOfRange)
                                 {
                                    MaxAddrOutOfRange = RecAddr + RecData[0];
                                 }

                                 // Keeps only the bytes that fit. With StartAddr 0, a 0x100-byte
                                 // buffer, RecAddr 0xF8 and 16 bytes, y becomes 8.
                                 y  = (int) (StartAddr + Buffer.Length - RecAddr);
                                 State |= WRONGADDR;
                                 Result |= ADRESSABOVE;
                              }
                              else 
                              {
                                 if ((MinAddr == 0) && (MaxAddr == 0))
                                 {
                                      MinAddr = MaxAddr = RecAddr;
                                 }
                                 if (RecAddr < MinAddr)
                                 {
                                      MinAddr = RecAddr;
                                 }

                                 if (RecAddr + RecData[0] > MaxAddr)
                                 {
                                    MaxAddr = RecAddr + RecData[0];
                                 }
                                 // Size is the span from the lowest to one past the highest stored
                                 // byte. Records at 0x10 with 16 bytes and at 0x40 with 8 bytes
                                 // give 0x48 - 0x10 = 0x38.
                                 Size = MaxAddr - MinAddr;

                                 // Only in-range records update LastAddr, which the
                                 // descending-address test uses.
                                 LastAddr = RecAddr;
                              }
                              // The y data bytes from RecData[x] on lie inside the buffer.
                              for (i=0;i<y;i++) 
                                  Buffer[RecAddr-StartAddr+i] = RecData[x+i];
                           }
                           break;
                       case EIPENTRY:
                           break;
                    }
                }
            }
            catch
            {
                // Any exception raised while reading or parsing the file ends up here and returns
                // NOFILE.
                return NOFILE;
            }
            
            return State;
         }

    }
}
