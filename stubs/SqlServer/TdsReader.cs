// Stands in for SQL Server: reads the TDS 7.x (MS-TDS) requests a client sends
// (PRELOGIN, LOGIN7, SQL batch, RPC with typed parameters, transaction manager, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    sealed class TdsMessage
    {
        public byte Type;
        public byte Status;   // of the first packet: 0x08 reset connection, 0x10 reset keeping the transaction
        public byte[] Data;
    }

    sealed class RpcParameter
    {
        public string Name;        // with the leading @, may be empty
        public bool Output;
        public ColumnInfo Type;    // the type the client declared, used to answer an output parameter
        public object Value;       // long, double, decimal, bool, string, byte[], DateTime, Guid or null
    }

    sealed class RpcRequest
    {
        public string Name;        // procedure name, or null when ProcId is given
        public int ProcId;         // 10 = sp_executesql
        public List<RpcParameter> Parameters = new List<RpcParameter>();
    }

    sealed class LoginInfo
    {
        public uint TdsVersion;
        public int PacketSize;
        public string UserName = "", Database = "", AppName = "";
    }

    sealed class TdsReader
    {
        readonly byte[] d;
        int p;

        public TdsReader(byte[] data) { d = data; }
        public bool AtEnd => p >= d.Length;

        /// <summary>Reads one whole message (all packets up to end-of-message); null when the client has gone.</summary>
        public static TdsMessage ReadMessage(Stream s)
        {
            var header = new byte[8];
            var body = new MemoryStream();
            TdsMessage msg = null;
            while (true)
            {
                if (!ReadExactly(s, header, 8)) return null;
                int len = (header[2] << 8) | header[3];
                var part = new byte[len - 8];
                if (!ReadExactly(s, part, part.Length)) return null;
                if (msg == null) msg = new TdsMessage { Type = header[0], Status = header[1] };
                body.Write(part, 0, part.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            msg.Data = body.ToArray();
            return msg;
        }

        static bool ReadExactly(Stream s, byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = s.Read(b, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        public byte U8() => d[p++];
        public ushort U16() { ushort v = BitConverter.ToUInt16(d, p); p += 2; return v; }
        public uint U32() { uint v = BitConverter.ToUInt32(d, p); p += 4; return v; }
        public ulong U64() { ulong v = BitConverter.ToUInt64(d, p); p += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(d, p, b, 0, n); p += n; return b; }
        public string Ucs2(int chars) { string s = Encoding.Unicode.GetString(d, p, chars * 2); p += chars * 2; return s; }
        public string Rest() => Encoding.Unicode.GetString(d, p, d.Length - p);

        /// <summary>Skips the ALL_HEADERS block that TDS 7.2+ puts before batches, RPCs and transaction requests.</summary>
        public void SkipAllHeaders()
        {
            uint total = BitConverter.ToUInt32(d, p);
            p += (int)total;
        }

        public static LoginInfo ParseLogin7(byte[] d)
        {
            var r = new TdsReader(d);
            var info = new LoginInfo();
            r.p = 4; info.TdsVersion = r.U32(); info.PacketSize = (int)r.U32();
            string Str(int at) { int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, off, len * 2); }
            // offsets: HostName 36, UserName 40, Password 44, AppName 48, ServerName 52, ..., Database 68
            info.UserName = Str(40);
            info.AppName = Str(48);
            info.Database = Str(68);
            return info;
        }

        public List<RpcRequest> ParseRpc()
        {
            var list = new List<RpcRequest>();
            while (!AtEnd)
            {
                var req = new RpcRequest();
                ushort nameLen = U16();
                if (nameLen == 0xFFFF) req.ProcId = U16(); else req.Name = Ucs2(nameLen);
                U16(); // option flags
                while (!AtEnd)
                {
                    byte next = d[p];
                    if (next == 0xFF || next == 0xFE) { p++; break; }
                    var prm = new RpcParameter();
                    prm.Name = Ucs2(U8());
                    byte status = U8();
                    prm.Output = (status & 0x01) != 0;
                    prm.Value = ReadTypedValue(out prm.Type);
                    req.Parameters.Add(prm);
                }
                list.Add(req);
            }
            return list;
        }

        /// <summary>A TYPE_INFO as sent by the client.</summary>
        sealed class WireType
        {
            public byte Tds;
            public int MaxLen;
            public byte Scale;
            public bool Unicode, Plp, LongLen;
            public ColumnInfo Col = new ColumnInfo();
        }

        /// <summary>Reads TYPE_INFO followed by a value, as in RPC parameters.</summary>
        object ReadTypedValue(out ColumnInfo col)
        {
            var t = ReadTypeInfo();
            col = t.Col;
            return ReadValue(t, false);
        }

        WireType ReadTypeInfo()
        {
            var w = new WireType { Tds = U8() };
            var col = w.Col;
            switch (w.Tds)
            {
                // fixed length types
                case 0x1F: col.Type = ColType.Int; break;
                case 0x30: col.Type = ColType.TinyInt; break;
                case 0x32: col.Type = ColType.Bit; break;
                case 0x34: col.Type = ColType.SmallInt; break;
                case 0x38: col.Type = ColType.Int; break;
                case 0x7F: col.Type = ColType.BigInt; break;
                case 0x3B: case 0x3E: col.Type = ColType.Float; break;
                case 0x3C: case 0x7A: col.Type = ColType.Money; break;
                case 0x3D: case 0x3A: col.Type = ColType.DateTime; break;
                // BYTELEN types
                case 0x26: w.MaxLen = U8(); col.Type = w.MaxLen == 8 ? ColType.BigInt : w.MaxLen == 2 ? ColType.SmallInt : w.MaxLen == 1 ? ColType.TinyInt : ColType.Int; break;
                case 0x68: U8(); col.Type = ColType.Bit; break;
                case 0x6D: U8(); col.Type = ColType.Float; break;
                case 0x6E: U8(); col.Type = ColType.Money; break;
                case 0x6F: U8(); col.Type = ColType.DateTime; break;
                case 0x24: U8(); col.Type = ColType.Guid; break;
                case 0x6A: case 0x6C: U8(); U8(); w.Scale = U8(); col.Type = ColType.Decimal; col.Scale = w.Scale; break;
                case 0x28: col.Type = ColType.Date; break;
                case 0x29: w.Scale = U8(); col.Type = ColType.NVarChar; break;
                case 0x2A: case 0x2B: w.Scale = U8(); col.Type = ColType.DateTime; break;
                // USHORTLEN types
                case 0xA5: case 0xAD: w.MaxLen = U16(); col.Type = ColType.VarBinary; w.Plp = w.MaxLen == 0xFFFF; break;
                case 0xA7: case 0xAF: w.MaxLen = U16(); Bytes(5); col.Type = ColType.NVarChar; w.Plp = w.MaxLen == 0xFFFF; break;
                case 0xE7: case 0xEF: w.MaxLen = U16(); Bytes(5); col.Type = ColType.NVarChar; w.Unicode = true; w.Plp = w.MaxLen == 0xFFFF; break;
                // LONGLEN types
                case 0x23: U32(); Bytes(5); col.Type = ColType.NVarChar; w.LongLen = true; break;
                case 0x63: U32(); Bytes(5); col.Type = ColType.NVarChar; w.Unicode = true; w.LongLen = true; break;
                case 0x22: U32(); col.Type = ColType.VarBinary; w.LongLen = true; break;
                case 0xF1: if (U8() == 1) { Ucs2(U8()); Ucs2(U8()); Ucs2(U16()); } col.Type = ColType.NVarChar; w.Unicode = true; w.Plp = true; break;
                default: throw new NotSupportedException($"data type 0x{w.Tds:X2} is not supported by the SQL Server stand-in");
            }
            col.Long = w.Plp || w.LongLen;
            return w;
        }

        /// <summary>Reads one value of the type; inRow: text/ntext/image carry a text pointer as in ROW tokens.</summary>
        object ReadValue(WireType w, bool inRow)
        {
            int len;
            switch (w.Tds)
            {
                case 0x1F: return null;
                case 0x30: return (long)U8();
                case 0x32: return U8() != 0;
                case 0x34: return (long)(short)U16();
                case 0x38: return (long)(int)U32();
                case 0x7F: return (long)U64();
                case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3C: return Money(Bytes(8));
                case 0x7A: return (int)U32() / 10000m;
                case 0x3D: return DateTimeValue(Bytes(8));
                case 0x3A: { int days = U16(), mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
                case 0x26:
                    len = U8();
                    if (len == 0) return null;
                    return len == 1 ? U8() : len == 2 ? (short)U16() : len == 4 ? (int)U32() : (long)U64();
                case 0x68: len = U8(); return len == 0 ? null : (object)(U8() != 0);
                case 0x6D: len = U8(); return len == 0 ? null : len == 4 ? (double)BitConverter.ToSingle(Bytes(4), 0) : (object)BitConverter.ToDouble(Bytes(8), 0);
                case 0x6E: len = U8(); return len == 0 ? null : len == 4 ? (int)U32() / 10000m : (object)Money(Bytes(8));
                case 0x6F:
                    len = U8();
                    if (len == 0) return null;
                    if (len == 4) { int days = U16(), mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
                    return DateTimeValue(Bytes(8));
                case 0x24: len = U8(); return len == 0 ? null : (object)new Guid(Bytes(16));
                case 0x6A: case 0x6C:
                    len = U8();
                    if (len == 0) return null;
                    {
                        bool positive = U8() == 1;
                        var mag = new byte[len]; Array.Copy(d, p, mag, 0, len - 1); p += len - 1; // extra zero byte keeps it positive
                        decimal v = (decimal)new BigInteger(mag);
                        for (int i = 0; i < w.Scale; i++) v /= 10;
                        return positive ? v : -v;
                    }
                case 0x28: len = U8(); return len == 0 ? null : (object)DateFromDays(Bytes(3), 0);
                case 0x29: case 0x2A: case 0x2B:
                    len = U8();
                    if (len == 0) return null;
                    {
                        byte[] b = Bytes(len);
                        int timeLen = w.Tds == 0x29 ? len : w.Tds == 0x2A ? len - 3 : len - 5;
                        long units = 0;
                        for (int i = timeLen - 1; i >= 0; i--) units = (units << 8) | b[i];
                        long ticks = units; for (int i = w.Scale; i < 7; i++) ticks *= 10;
                        if (w.Tds == 0x29) return new TimeSpan(ticks).ToString();
                        DateTime value = DateFromDays(b, timeLen).AddTicks(ticks);
                        if (w.Tds == 0x2B) value = value.AddMinutes(BitConverter.ToInt16(b, len - 2)); // stored as UTC
                        return value;
                    }
            }
            byte[] data;
            if (w.Plp)
            {
                ulong total = U64();
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                for (uint n = U32(); n != 0; n = U32()) ms.Write(Bytes((int)n), 0, (int)n);
                data = ms.ToArray();
            }
            else if (w.LongLen)
            {
                if (inRow)
                {
                    int ptr = U8();
                    if (ptr == 0) return null;
                    Bytes(ptr + 8);   // text pointer and timestamp
                }
                uint n = U32();
                if (n == uint.MaxValue) return null;
                data = Bytes((int)n);
            }
            else
            {
                int n = U16();
                if (n == 0xFFFF) return null;
                data = Bytes(n);
            }
            if (w.Col.Type == ColType.VarBinary) return data;
            return w.Unicode ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
        }

        /// <summary>A bulk load message (SqlBulkCopy): COLMETADATA, ROW tokens and DONE; gives the column names and the rows.</summary>
        public List<object[]> ParseBulkLoad(out List<string> names)
        {
            names = new List<string>();
            var types = new List<WireType>();
            var rows = new List<object[]>();
            while (!AtEnd)
            {
                byte token = U8();
                if (token == 0x81)
                {
                    int count = U16();
                    if (count == 0xFFFF) count = 0;
                    for (int i = 0; i < count; i++)
                    {
                        U32(); U16();   // user type, flags
                        var t = ReadTypeInfo();
                        if (t.LongLen && t.Tds != 0xF1) { int parts = U8(); for (int k = 0; k < parts; k++) Ucs2(U16()); }   // table name
                        names.Add(Ucs2(U8()));
                        types.Add(t);
                    }
                }
                else if (token == 0xD1)
                {
                    var row = new object[types.Count];
                    for (int i = 0; i < types.Count; i++) row[i] = ReadValue(types[i], true);
                    rows.Add(row);
                }
                else if (token == 0xFD || token == 0xFE || token == 0xFF) { p += 12; }
                else throw new NotSupportedException($"bulk load token 0x{token:X2} is not supported by the SQL Server stand-in");
            }
            return rows;
        }

        static decimal Money(byte[] b)
        {
            long v = ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
            return v / 10000m;
        }

        static DateTime DateTimeValue(byte[] b)
        {
            int days = BitConverter.ToInt32(b, 0);
            uint ticks = BitConverter.ToUInt32(b, 4);
            return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
        }

        static DateTime DateFromDays(byte[] b, int at)
        {
            int days = b[at] | (b[at + 1] << 8) | (b[at + 2] << 16);
            return new DateTime(days * TimeSpan.TicksPerDay);
        }
    }
}
