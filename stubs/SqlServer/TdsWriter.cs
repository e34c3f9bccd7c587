// Stands in for SQL Server: builds the TDS 7.4 (MS-TDS) response tokens a client reads
// (LOGINACK, ENVCHANGE, INFO/ERROR, COLMETADATA/ROW, RETURNSTATUS/RETURNVALUE, DONE)
// and sends them in packets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The column types this server sends in result sets and output parameters.</summary>
    enum ColType { TinyInt, SmallInt, Int, BigInt, Bit, Float, Decimal, Money, DateTime, Date, Guid, NVarChar, VarBinary }

    sealed class ColumnInfo
    {
        public string Name = "";
        public ColType Type;
        public byte Scale;
        public bool Long;   // nvarchar(max) / varbinary(max), sent as PLP
        public bool Identity;
    }

    sealed class TdsWriter
    {
        public const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        readonly MemoryStream buf = new MemoryStream();
        long lastDoneStatus = -1;

        public bool IsEmpty => buf.Length == 0;
        long lastDoneEnd = -1;
        public bool EndsWithDone => lastDoneEnd == buf.Length;

        void B(byte v) => buf.WriteByte(v);
        void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        void I32(int v) => buf.Write(BitConverter.GetBytes(v), 0, 4);
        void I64(long v) => buf.Write(BitConverter.GetBytes(v), 0, 8);
        void Raw(byte[] b) => buf.Write(b, 0, b.Length);
        void Ucs2(string s) => Raw(Encoding.Unicode.GetBytes(s));
        void BVarChar(string s) { s ??= ""; B((byte)s.Length); Ucs2(s); }
        void USVarChar(string s) { s ??= ""; U16(s.Length); Ucs2(s); }

        public void PreLoginResponse()
        {
            // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID (empty), MARS (off)
            byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                B((byte)i); B((byte)(offset >> 8)); B((byte)offset); B((byte)(data[i].Length >> 8)); B((byte)data[i].Length);
                offset += data[i].Length;
            }
            B(0xFF);
            foreach (var d in data) Raw(d);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            B(0xE3); U16(1 + 1 + 2 * newValue.Length + 1 + 2 * oldValue.Length); B(type); BVarChar(newValue); BVarChar(oldValue);
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            B(0xE3); U16(1 + 1 + newValue.Length + 1 + oldValue.Length); B(type);
            B((byte)newValue.Length); Raw(newValue); B((byte)oldValue.Length); Raw(oldValue);
        }

        public void CollationEnvChange() => EnvChangeBytes(7, Collation, new byte[0]);

        public void LoginAck()
        {
            const string prog = "Microsoft SQL Server";
            B(0xAD); U16(1 + 4 + 1 + 2 * prog.Length + 4);
            B(1); Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar(prog); Raw(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        /// <summary>ERROR (class over 10) or INFO token.</summary>
        public void Message(int number, byte cls, string text, string proc = "", int line = 1)
        {
            text ??= "";
            const string server = "SQLSTANDIN";
            B(cls > 10 ? (byte)0xAA : (byte)0xAB);
            U16(4 + 1 + 1 + 2 + 2 * text.Length + 1 + 2 * server.Length + 1 + 2 * proc.Length + 4);
            I32(number); B(1); B(cls); USVarChar(text); BVarChar(server); BVarChar(proc); I32(line);
        }

        /// <summary>DONE, DONEPROC or DONEINPROC; curCmd tells the statement (0xC1 SELECT, 0xC3 INSERT, 0xC4 DELETE, 0xC5 UPDATE):
        /// the client counts rows affected only for statements other than SELECT.</summary>
        public void Done(byte token, ushort status, long count, ushort curCmd = 0)
        {
            B(token);
            lastDoneStatus = buf.Position;
            U16(status | DoneMore); U16(curCmd); I64(count);
            lastDoneEnd = buf.Position;
        }

        public void ReturnStatus(int value) { B(0x79); I32(value); }

        public void ReturnValue(int ordinal, string name, ColumnInfo col, object value)
        {
            B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(1);
            TypeInfo(col); Value(col, value);
        }

        public void ColMetadata(IList<ColumnInfo> cols)
        {
            B(0x81); U16(cols.Count);
            foreach (var c in cols) { I32(0); U16(0x0001 | 0x0008 | (c.Identity ? 0x0010 : 0)); TypeInfo(c); BVarChar(c.Name); }
        }

        /// <summary>TABNAME and COLINFO tokens (browse mode, SET NO_BROWSETABLE ON): the base table and key columns of
        /// each column, which SqlCommandBuilder needs. tableIndex is 1-based, 0 for an expression.</summary>
        public void BrowseInfo(IList<string> tables, IList<ColumnInfo> cols, int[] tableIndex, bool[] key, string[] baseNames)
        {
            B(0xA4);
            U16(tables.Sum(t => 1 + 2 + 2 * t.Length));
            foreach (var t in tables) { B(1); USVarChar(t); }
            int len = 0;
            for (int i = 0; i < cols.Count; i++)
                len += 3 + (baseNames[i] != null && baseNames[i] != cols[i].Name ? 1 + 2 * baseNames[i].Length : 0);
            B(0xA5); U16(len);
            for (int i = 0; i < cols.Count; i++)
            {
                bool renamed = baseNames[i] != null && baseNames[i] != cols[i].Name;
                B((byte)(i + 1)); B((byte)tableIndex[i]);
                B((byte)((tableIndex[i] == 0 ? 0x04 : 0) | (key[i] ? 0x08 : 0) | (renamed ? 0x20 : 0)));
                if (renamed) BVarChar(baseNames[i]);
            }
        }

        public void Row(IList<ColumnInfo> cols, object[] values)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], values[i]);
        }

        void TypeInfo(ColumnInfo c)
        {
            switch (c.Type)
            {
                case ColType.TinyInt: B(0x26); B(1); break;
                case ColType.SmallInt: B(0x26); B(2); break;
                case ColType.Int: B(0x26); B(4); break;
                case ColType.BigInt: B(0x26); B(8); break;
                case ColType.Bit: B(0x68); B(1); break;
                case ColType.Float: B(0x6D); B(8); break;
                case ColType.Decimal: B(0x6A); B(17); B(38); B(c.Scale); break;
                case ColType.Money: B(0x6E); B(8); break;
                case ColType.DateTime: B(0x6F); B(8); break;
                case ColType.Date: B(0x28); break;
                case ColType.Guid: B(0x24); B(16); break;
                case ColType.NVarChar: B(0xE7); U16(c.Long ? 0xFFFF : 8000); Raw(Collation); break;
                case ColType.VarBinary: B(0xA5); U16(c.Long ? 0xFFFF : 8000); break;
            }
        }

        /// <summary>Writes one value; the value has already been converted to the column's .NET type.</summary>
        void Value(ColumnInfo c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Type)
            {
                case ColType.TinyInt: if (isNull) B(0); else { B(1); B((byte)Convert.ToInt64(v)); } break;
                case ColType.SmallInt: if (isNull) B(0); else { B(2); U16((short)Convert.ToInt64(v)); } break;
                case ColType.Int: if (isNull) B(0); else { B(4); I32((int)Convert.ToInt64(v)); } break;
                case ColType.BigInt: if (isNull) B(0); else { B(8); I64(Convert.ToInt64(v)); } break;
                case ColType.Bit: if (isNull) B(0); else { B(1); B((bool)v ? (byte)1 : (byte)0); } break;
                case ColType.Float: if (isNull) B(0); else { B(8); buf.Write(BitConverter.GetBytes(Convert.ToDouble(v)), 0, 8); } break;
                case ColType.Decimal:
                    if (isNull) { B(0); break; }
                    {
                        decimal d = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                        BigInteger m = new BigInteger(Math.Abs(d) * Pow10(c.Scale));
                        byte[] mag = m.ToByteArray();
                        B(17); B(d < 0 ? (byte)0 : (byte)1);
                        for (int i = 0; i < 16; i++) B(i < mag.Length ? mag[i] : (byte)0);
                    }
                    break;
                case ColType.Money:
                    if (isNull) { B(0); break; }
                    {
                        long units = (long)Math.Round((decimal)v * 10000m, MidpointRounding.AwayFromZero);
                        B(8); I32((int)(units >> 32)); I32((int)(units & 0xFFFFFFFF));
                    }
                    break;
                case ColType.DateTime:
                    if (isNull) { B(0); break; }
                    {
                        DateTime t = (DateTime)v;
                        int days = (t.Date - Epoch1900).Days;
                        long ticks = (long)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        B(8); I32(days); I32((int)ticks);
                    }
                    break;
                case ColType.Date:
                    if (isNull) { B(0); break; }
                    {
                        int days = (int)(((DateTime)v).Date.Ticks / TimeSpan.TicksPerDay);
                        B(3); B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16));
                    }
                    break;
                case ColType.Guid: if (isNull) B(0); else { B(16); Raw(((Guid)v).ToByteArray()); } break;
                case ColType.NVarChar: VarLen(c, isNull ? null : Encoding.Unicode.GetBytes((string)v)); break;
                case ColType.VarBinary: VarLen(c, isNull ? null : (byte[])v); break;
            }
        }

        void VarLen(ColumnInfo c, byte[] data)
        {
            if (!c.Long)
            {
                if (data == null) U16(0xFFFF); else { U16(data.Length); Raw(data); }
                return;
            }
            if (data == null) { I64(-1); return; }
            I64(data.Length);
            if (data.Length > 0) { I32(data.Length); Raw(data); }
            I32(0);
        }

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

        /// <summary>Sends everything written as one message of type 4 (tabular result), split into packets.</summary>
        public void Send(Stream stream, int packetSize)
        {
            if (lastDoneStatus >= 0)
            {
                // the last DONE of a response must not say that more results follow
                byte[] all = buf.GetBuffer();
                all[lastDoneStatus] &= unchecked((byte)~DoneMore);
            }
            Send(stream, packetSize, 4, buf.GetBuffer(), (int)buf.Length);
            buf.SetLength(0);
            lastDoneStatus = lastDoneEnd = -1;
        }

        /// <summary>Drops what was written (a cancelled request is answered by DONE(ATTN) alone).</summary>
        public void Discard()
        {
            buf.SetLength(0);
            lastDoneStatus = lastDoneEnd = -1;
        }

        public static void Send(Stream stream, int packetSize, byte type, byte[] data, int length)
        {
            int chunk = packetSize - 8, pos = 0;
            byte id = 1;
            var packet = new byte[packetSize];
            do
            {
                int n = Math.Min(chunk, length - pos);
                bool last = pos + n >= length;
                packet[0] = type; packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8);
                packet[4] = 0; packet[5] = 0x33; packet[6] = id++; packet[7] = 0;
                Array.Copy(data, pos, packet, 8, n);
                stream.Write(packet, 0, n + 8);
                pos += n;
            } while (pos < length);
            stream.Flush();
        }
    }
}
