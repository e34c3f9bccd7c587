using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// Base of the provider's object components (customer, invoice, bill, ...) that its operations use: each wraps the
    /// connector's record of its object and reaches the record's fields by name (Config "Field=Value", "Field"), its lines
    /// by index, and its requests (add, modify, delete, get by id). Values read come back as plain text.
    /// </summary>
    internal abstract class ObjectComponent<TRecord> where TRecord : QbConnection
    {
        protected internal readonly TRecord Record;

        protected ObjectComponent(TRecord record)
        {
            Record = record;
        }

        /// <summary>The record as an object record (add, modify, delete, get); the search record is none.</summary>
        private RequestProcessorBase Processor
        {
            get { return (RequestProcessorBase)(QbConnection)Record; }
        }

        /// <summary>Sets ("Name=Value") or reads ("Name") a field or setting of the record.</summary>
        public string Config(string setting)
        {
            return Record.Config(setting);
        }

        /// <summary>A field's value as plain text.</summary>
        protected string Value(string field)
        {
            return StringHelpers.nn(Record.Config(field));
        }

        protected void SetValue(string field, string value)
        {
            Record.Config(field + "=" + (value ?? ""));
        }

        protected bool BoolValue(string field)
        {
            return StringHelpers.V(Record.Config(field), false);
        }

        protected void SetBoolValue(string field, bool value)
        {
            SetValue(field, value ? "true" : "false");
        }

        protected int IntValue(string field)
        {
            return StringHelpers.Q(Record.Config(field), 0);
        }

        /// <summary>A yes/no/not-set field as a state: 0 not set, 1 true, 2 false.</summary>
        protected int TriState(string field)
        {
            return TriStateOf(Value(field));
        }

        protected void SetTriState(string field, int state)
        {
            SetValue(field, TriStateText(state));
        }

        private static int TriStateOf(string text)
        {
            return text == "true" ? 1 : text == "false" ? 2 : 0;
        }

        private static string TriStateText(int state)
        {
            return state == 1 ? "true" : state == 2 ? "false" : "";
        }

        // ---- connection and requests ----

        /// <summary>The connection to QuickBooks (URL="..." User="..." ...).</summary>
        protected void SetConnection(string connection)
        {
            Record.SetRequestXml(connection ?? "");
        }

        protected string GetConnection()
        {
            return Record.GetRequestXml();
        }

        protected void SetQbxmlVersion(string version)
        {
            Record.SetQbxmlVersion(version);
        }

        protected string GetQbxmlVersion()
        {
            return Record.GetQbxmlVersion();
        }

        /// <summary>Adds the object to QuickBooks; the record then holds what QuickBooks returned.</summary>
        protected void AddObject()
        {
            Processor.AddRequest();
        }

        /// <summary>Modifies the object in QuickBooks (its id and edit sequence must be set).</summary>
        protected void UpdateObject()
        {
            Processor.ModRequest();
        }

        /// <summary>Deletes the object of the record's id from QuickBooks.</summary>
        protected void DeleteObject()
        {
            Processor.BuildRequest();
        }

        /// <summary>Reads the object of the id from QuickBooks into the record.</summary>
        protected void GetObject(string id)
        {
            Processor.GetRequest(id ?? "");
        }

        /// <summary>The last request sent (or built) and the last response.</summary>
        protected string RequestXml()
        {
            return Processor.GetRequestXml2();
        }

        protected string ResponseXml()
        {
            return Processor.GetResponseXml();
        }

        /// <summary>Loads a returned object (its Ret element) into the record.</summary>
        protected void LoadResponse(string xml)
        {
            Processor.ParseResponseXml(xml ?? "");
        }

        protected void SetCustomField(string name, string value)
        {
            Processor.SetCustomField(name, value);
        }

        // ---- lines ----

        /// <summary>How many children a list field (lines, linked transactions, ...) holds.</summary>
        protected static int Count(LineCollection list)
        {
            ObjectList children = list.GetChildren();
            return children == null ? 0 : children.GetCount();
        }

        protected static CompositeField Child(LineCollection list, int index)
        {
            return (CompositeField)list.GetChildren().GetItem(index);
        }

        /// <summary>Adds an empty child at the end.</summary>
        protected static void AddChild(LineCollection list)
        {
            list.AddChild("");
        }

        protected static void RemoveChild(LineCollection list, int index)
        {
            list.GetChildren().RemoveAt(index);
        }

        protected static void ClearChildren(LineCollection list)
        {
            ObjectList children = list.GetChildren();
            if (children != null)
                children.Truncate(0);
        }

        /// <summary>A plain field of the child at the index, as text.</summary>
        protected static string ChildValue(LineCollection list, int index, string field)
        {
            return StringHelpers.nn(Child(list, index).GetChildXml(field));
        }

        protected static void SetChildValue(LineCollection list, int index, string field, string value)
        {
            Child(list, index).SetChildValue(field, value ?? "");
        }

        /// <summary>A yes/no/not-set field of the child at the index as a state: 0 not set, 1 true, 2 false.</summary>
        protected static int ChildTriState(LineCollection list, int index, string field)
        {
            return TriStateOf(ChildValue(list, index, field));
        }

        protected static void SetChildTriState(LineCollection list, int index, string field, int state)
        {
            SetChildValue(list, index, field, TriStateText(state));
        }

        /// <summary>A billable status of the child at the index: 0 none, 1 billable, 2 not billable, 3 billed.</summary>
        protected static int ChildStatus(LineCollection list, int index, string field)
        {
            string status = ChildValue(list, index, field);
            return StringHelpers.mj(status) ? 0 : BillableStatusConverter.ParseBillableStatus(status);
        }

        protected static void SetChildStatus(LineCollection list, int index, string field, int status)
        {
            SetChildValue(list, index, field, status.ToString());
        }

        /// <summary>The name (or, with id, the list id) of a reference field of the child at the index.</summary>
        protected static string ChildRef(LineCollection list, int index, string field, bool id)
        {
            CompositeField child = Child(list, index);
            for (int i = 0; i < child.FieldCount; i++)
            {
                ReferenceField reference = child.Fields[i] as ReferenceField;
                if (reference != null && reference.GetFieldName() == field)
                    return StringHelpers.nn(id ? reference.GetListId() : reference.GetMaxLength());
            }
            return "";
        }

        protected static void SetChildRef(LineCollection list, int index, string field, bool id, string value)
        {
            string element = id ? "ListID" : "FullName";
            Child(list, index).SetChildValue(field, "<" + element + ">" + XmlResponseReader.EscapeXml(value ?? "") + "</" + element + ">");
        }

        /// <summary>The child at the index as XML: as the response gave it while no field of it is changed.</summary>
        protected static string ChildXml(LineCollection list, int index)
        {
            return ((ValueCompositeField)Child(list, index)).GetValueXml();
        }

        /// <summary>Makes the child at the index the one the XML describes (written as given).</summary>
        protected static void SetChildXml(LineCollection list, int index, string xml)
        {
            ((ValueCompositeField)Child(list, index)).SetValueOverride(xml ?? "");
        }
    }
}
