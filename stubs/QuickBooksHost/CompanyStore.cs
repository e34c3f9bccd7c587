// Stand-in for QuickBooks (the host behind QuickBooksConnector): the company data it keeps, in a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;

namespace QuickBooksHost
{
    /// <summary>
    /// Keeps every record as its qbXML "Ret" element (CustomerRet, InvoiceRet, ...), by kind
    /// (Customer, Vendor, ItemService, Invoice, SalesReceipt, ReceivePayment, ...). Saved after each change.
    /// </summary>
    public sealed class CompanyStore
    {
        private sealed class StoredRecord
        {
            public string Kind { get; set; }
            public string Xml { get; set; }
        }

        private sealed class StoredFile
        {
            public long NextId { get; set; } = 1;
            public long NextTxnNumber { get; set; } = 1;
            public List<StoredRecord> Records { get; set; } = new List<StoredRecord>();
        }

        private readonly string path;
        private readonly List<KeyValuePair<string, XElement>> records = new List<KeyValuePair<string, XElement>>();
        private long nextId = 1;
        private long nextTxnNumber = 1;
        public readonly object Sync = new object();

        public CompanyStore(string path)
        {
            this.path = path;
            if (path != null && File.Exists(path))
            {
                StoredFile file = JsonSerializer.Deserialize<StoredFile>(File.ReadAllText(path)) ?? new StoredFile();
                nextId = file.NextId;
                nextTxnNumber = file.NextTxnNumber;
                foreach (StoredRecord r in file.Records)
                    records.Add(new KeyValuePair<string, XElement>(r.Kind, XElement.Parse(r.Xml)));
            }
        }

        public IEnumerable<KeyValuePair<string, XElement>> All { get { return records; } }

        public IEnumerable<XElement> OfKind(Func<string, bool> kind)
        {
            return records.Where(r => kind(r.Key)).Select(r => r.Value);
        }

        public void Add(string kind, XElement ret)
        {
            records.Add(new KeyValuePair<string, XElement>(kind, ret));
        }

        public bool Remove(XElement ret)
        {
            return records.RemoveAll(r => ReferenceEquals(r.Value, ret)) > 0;
        }

        public long NewId() { return nextId++; }

        public long NewTxnNumber() { return nextTxnNumber++; }

        public void Save()
        {
            if (string.IsNullOrEmpty(path)) return;
            StoredFile file = new StoredFile { NextId = nextId, NextTxnNumber = nextTxnNumber };
            foreach (KeyValuePair<string, XElement> r in records)
                file.Records.Add(new StoredRecord { Kind = r.Key, Xml = r.Value.ToString(SaveOptions.DisableFormatting) });
            string tmp = path + ".tmp";
            File.WriteAllText(tmp, JsonSerializer.Serialize(file, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(tmp, path, true);
        }
    }
}
