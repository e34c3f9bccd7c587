// Stands in for SQL Server: one client connection. Answers PRELOGIN without encryption,
// accepts any LOGIN7, and hands SQL batches, RPC calls and transaction requests to the Executor;
// an attention (cancel) is acknowledged with DONE(ATTN).
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace SqlServerStandIn
{
    sealed class TdsSession
    {
        static int nextSpid = 51;
        readonly TcpClient client;
        readonly CatalogManager catalogs;
        readonly bool log;
        int packetSize = 4096;

        public TdsSession(TcpClient client, CatalogManager catalogs, bool log)
        {
            this.client = client; this.catalogs = catalogs; this.log = log;
        }

        public void Run()
        {
            int spid = Interlocked.Increment(ref nextSpid);
            using var exec = new Executor(catalogs, spid);
            using var stream = client.GetStream();
            var w = new TdsWriter();
            bool loggedIn = false;
            Task<TdsMessage> pending = null;   // the next message, read while a request runs, so that an attention can stop it
            try
            {
                while (true)
                {
                    var msg = pending != null ? pending.GetAwaiter().GetResult() : TdsReader.ReadMessage(stream);
                    pending = null;
                    if (msg == null) return;
                    if (msg.Type == 1 || msg.Type == 3 || msg.Type == 7 || msg.Type == 14)
                    {
                        exec.ClearCancel();
                        pending = Task.Run(() => TdsReader.ReadMessage(stream));
                        pending.ContinueWith(t =>
                        {
                            if (t.Status != TaskStatus.RanToCompletion || t.Result?.Type != 6) return;
                            if (log) Console.WriteLine($"[{spid}] attention");
                            exec.Interrupt();
                        });
                    }
                    if (loggedIn && (msg.Status & 0x18) != 0) exec.Reset((msg.Status & 0x10) != 0, w);
                    switch (msg.Type)
                    {
                        case 18: // PRELOGIN
                            w.PreLoginResponse();
                            w.Send(stream, packetSize);
                            break;
                        case 16: // LOGIN7
                            {
                                var login = TdsReader.ParseLogin7(msg.Data);
                                try { exec.Login(login.Database); }
                                catch (SqlError e)
                                {
                                    w.Message(e.Number, e.Class, e.Message);
                                    w.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0);
                                    w.Send(stream, packetSize);
                                    return;
                                }
                                int size = login.PacketSize >= 512 && login.PacketSize <= 32767 ? login.PacketSize : 4096;
                                w.EnvChange(1, exec.Database, "master");
                                w.Message(5701, 0, $"Changed database context to '{exec.Database}'.");
                                w.EnvChange(2, "us_english", "");
                                w.CollationEnvChange();
                                w.LoginAck();
                                w.EnvChange(4, size.ToString(), packetSize.ToString());
                                w.Done(TdsWriter.DoneToken, 0, 0);
                                w.Send(stream, packetSize);
                                packetSize = size;
                                loggedIn = true;
                                if (log) Console.WriteLine($"[{spid}] login {login.UserName} database {exec.Database} ({login.AppName})");
                                break;
                            }
                        case 1: // SQL batch
                            {
                                var r = new TdsReader(msg.Data);
                                r.SkipAllHeaders();
                                string sql = r.Rest();
                                if (log) Console.WriteLine($"[{spid}] batch: {sql}");
                                exec.RunBatch(sql, w);
                                Finish(w, stream, ref pending);
                                break;
                            }
                        case 3: // RPC
                            {
                                var r = new TdsReader(msg.Data);
                                r.SkipAllHeaders();
                                var requests = r.ParseRpc();
                                if (log) foreach (var q in requests) Console.WriteLine($"[{spid}] rpc: {q.Name ?? "#" + q.ProcId} {(q.Parameters.Count > 0 ? q.Parameters[0].Value : "")}");
                                exec.RunRpc(requests, w);
                                Finish(w, stream, ref pending);
                                break;
                            }
                        case 7: // bulk load data (SqlBulkCopy)
                            exec.BulkLoad(new TdsReader(msg.Data), w);
                            Finish(w, stream, ref pending);
                            break;
                        case 14: // transaction manager request
                            exec.TransactionRequest(new TdsReader(msg.Data), w);
                            Finish(w, stream, ref pending);
                            break;
                        case 6: // attention: the request has already been answered in full
                            w.Done(TdsWriter.DoneToken, TdsWriter.DoneAttn, 0);
                            w.Send(stream, packetSize);
                            break;
                        default:
                            w.Message(40000, 16, $"The SQL Server stand-in does not handle TDS message type {msg.Type}.");
                            Finish(w, stream, ref pending);
                            break;
                    }
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is SocketException || e is ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"[{spid}] session ended: {e}");
            }
            finally
            {
                client.Close();
            }
        }

        void Finish(TdsWriter w, NetworkStream stream, ref Task<TdsMessage> pending)
        {
            if (pending != null && pending.IsCompleted && pending.Status == TaskStatus.RanToCompletion && pending.Result?.Type == 6)
            {
                // cancelled while running: the attention is answered instead of the request
                w.Discard();
                w.Done(TdsWriter.DoneToken, TdsWriter.DoneAttn, 0);
                pending = null;
            }
            else if (!w.EndsWithDone) w.Done(TdsWriter.DoneToken, 0, 0);
            w.Send(stream, packetSize);
        }
    }
}
