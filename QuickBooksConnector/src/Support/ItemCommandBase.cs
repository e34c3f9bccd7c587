using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// Base of the item operations (AddItemCommand, ItemSearch, GetItem, ItemUpdateRequest, DeleteItem): copies the
    /// item inputs into the item component by the item's type and writes a returned item back as outputs (one row; with
    /// outputitem=lineitem a group's or assembly's lines as the line_ lists).
    /// </summary>
    internal class ItemCommandBase : QbXmlBuilder
    {
        /// <summary>The item types of the type input (lowercase), numbered as the Item record numbers them.</summary>
        private static readonly string[] TypeNames = { "", "service", "inventory", "noninventory", "payment", "discount", "salestax", "subtotal", "othercharge", "inventoryassembly", "group", "salestaxgroup" };

        public static string ItemFieldsInputSpec =
            "<input name=description        desc='The description of the item (its sales description).'/>" +
            "<input name=price              desc='The sales price of the item (the rate of a discount or a sales tax).'/>" +
            "<input name=purchasedescription desc='The purchase description of an inventory item.'/>" +
            "<input name=purchasecost       desc='The purchase cost of an inventory item.'/>" +
            "<input name=isactive           desc='Whether the item is active.'/>" +
            "<input name=parentname         desc='The name of the parent item, for a sub-item.'/>" +
            "<input name=parentid           desc='The id of the parent item, for a sub-item.'/>";
        public static string cdj = ItemFieldsInputSpec;

        public static string ItemOutputSpec =
            "<output name=id                 desc='The unique identifier of the item.'/>" +
            "<output name=name               desc='The name of the item.'/>" +
            "<output name=fullname           desc='The full name of the item, including its parents.'/>" +
            "<output name=type               desc='The type of the item.'/>" +
            "<output name=description        desc='The description of the item.'/>" +
            "<output name=price              desc='The sales price (or rate) of the item.'/>" +
            "<output name=account            desc='The account of the item (the income account of an inventory item).'/>" +
            "<output name=cogsaccount        desc='The cost of goods sold account of an inventory item.'/>" +
            "<output name=assetaccount       desc='The inventory asset account of an inventory item.'/>" +
            "<output name=purchasedescription desc='The purchase description of an inventory item.'/>" +
            "<output name=purchasecost       desc='The purchase cost of an inventory item.'/>" +
            "<output name=quantityonhand     desc='The quantity on hand of an inventory item.'/>" +
            "<output name=isactive           desc='Whether the item is active.'/>" +
            "<output name=parentname         desc='The name of the parent item.'/>" +
            "<output name=parentid           desc='The id of the parent item.'/>" +
            "<output name=sublevel           desc='The number of ancestors of the item.'/>" +
            "<output name=editsequence       desc='An identifier for this copy of the object, used for versioning.'/>" +
            "<output name=timecreated        desc='The time the item was created.'/>" +
            "<output name=timemodified       desc='The time the item was last modified.'/>" +
            "<output name=line_itemname#     desc='The item of a line of a group or assembly (outputitem=lineitem).'/>" +
            "<output name=line_itemid#       desc='The id of the item of a line of a group or assembly.'/>" +
            "<output name=line_quantity#     desc='The quantity of a line of a group or assembly.'/>" +
            CustomFieldOutputSpec;
        public static string c = ItemOutputSpec;
        public static string OutputSchema = ItemOutputSpec;

        // ---- inputs ----

        /// <summary>The connection, and the item's type from the type input (an add needs it).</summary>
        protected internal void ProcessGenericParams(RequestContext3 context, ItemDeleteRequest item)
        {
            ApplyConnectionSettingsToItemDelete(context, item);
            SetItemType(context, item);
        }

        protected internal void HZ(RequestContext3 context, ItemDeleteRequest item)
        {
            ApplyConnectionSettingsToItemDelete(context, item);
        }

        protected internal void PrepareRequest(RequestContext3 context, ItemDeleteRequest item)
        {
            ApplyConnectionSettingsToItemDelete(context, item);
        }

        private void SetItemType(RequestContext3 context, ItemDeleteRequest item)
        {
            string type = context.jq("type");
            if (StringHelpers.mj(type))
                return;
            int index = Array.IndexOf(TypeNames, type.ToLower().Replace("item", ""));
            if (index <= 0)
                throw ErrorFactory.CreateError("500", "An unknown item type was specified: {0}.", type);
            item.SetItemType(index);
        }

        /// <summary>The inputs every item type has: active status and parent.</summary>
        protected internal void SetFieldIfPresent(RequestContext3 context, ItemDeleteRequest item)
        {
            if (!StringHelpers.mj(context.jq("isactive")))
                item.SetIsActive(BoolConverter.d(context.jq("isactive")));
            if (context.jq("parentid") != null)
                item.SetParentId(context.jq("parentid"));
            else if (context.jq("parentname") != null)
                item.SetParentName(context.jq("parentname"));
        }

        /// <summary>The inputs whose element depends on the item's type: description, price, accounts, purchase fields.</summary>
        protected internal void SetItemTypeFields(RequestContext3 context, ItemDeleteRequest item)
        {
            if (context.jq("description") != null)
                item.SetDescription(context.jq("description"));
            if (context.jq("price") != null)
                item.SetPrice(context.jq("price"));
            if (context.jq("account") != null)
                item.SetAccount(context.jq("account"));
            if (item.ItemType() == 2 || item.ItemType() == 9)
            {
                if (context.jq("cogsaccount") != null)
                    item.SetCogsAccount(context.jq("cogsaccount"));
                if (context.jq("assetaccount") != null)
                    item.SetAssetAccount(context.jq("assetaccount"));
                if (context.jq("purchasedescription") != null)
                    item.SetPurchaseDescription(context.jq("purchasedescription"));
                if (context.jq("purchasecost") != null)
                    item.SetPurchaseCost(context.jq("purchasecost"));
            }
        }

        /// <summary>An update's fields: a type given must be the item's own; then the fields as for an add.</summary>
        protected internal void Q(RequestContext3 context, ItemDeleteRequest item)
        {
            int type = item.ItemType();
            SetItemType(context, item);
            if (item.ItemType() != type)
                throw ErrorFactory.CreateError("500", "The type of an item cannot be changed.");
            SetFieldIfPresent(context, item);
            SetItemTypeFields(context, item);
        }

        /// <summary>
        /// The custom fields given (customfield_name#, customfield_value#), public data extensions (owner id 0) that are
        /// written to the item once QuickBooks holds it.
        /// </summary>
        protected internal void AddOwnerId(RequestContext3 context, ItemDeleteRequest item)
        {
            item.PendingCustomFields.Clear();
            for (int i = 0; i < context.jU("customfield_name"); i++)
            {
                string name = context.Hv("customfield_name", i);
                if (!StringHelpers.mj(name))
                    item.PendingCustomFields.Add(new System.Collections.Generic.KeyValuePair<string, string>(name, context.Hv("customfield_value", i) ?? ""));
            }
        }

        /// <summary>Writes the custom fields given to the item QuickBooks holds (after an update).</summary>
        protected internal void E(RequestContext3 context, ItemDeleteRequest item)
        {
            AddOwnerId(context, item);
            WriteCustomFields(item);
        }

        private void WriteCustomFields(ItemDeleteRequest item)
        {
            foreach (System.Collections.Generic.KeyValuePair<string, string> field in item.PendingCustomFields)
                item.SetCustomFieldValue(field.Key, field.Value);
            if (item.PendingCustomFields.Count > 0)
                item.cd(item.Id());
        }

        // ---- sending ----

        /// <summary>Adds the item to QuickBooks, writes its custom fields and answers with the item added.</summary>
        protected internal void SendToQB(RequestContext3 context, ItemDeleteRequest item)
        {
            r(context, item);
            item.Add();
            WriteCustomFields(item);
            A(context, item);
        }

        /// <summary>Logs the request (add or update: its XML) to the logfile input's file.</summary>
        protected internal void r(RequestContext3 context, ItemDeleteRequest item)
        {
            string logFile = context.jq("logfile");
            if (StringHelpers.mj(logFile))
                return;
            string content;
            if (GetQbxmlMode() == 1)
                content = "Update request:\r\n" + item.RequestXmlText() + "\r\n";
            else if (GetQbxmlMode() == 0)
                content = "Add request:\r\n" + item.RequestXmlText() + "\r\n";
            else
                content = StringHelpers.rr(this) + " request sent\r\n";
            LogManager.Q(logFile).A(3, "\r\n" + content);
        }

        protected internal void ApplyRequestSettings(RequestContext3 context, ItemDeleteRequest item)
        {
            r(context, item);
        }

        private void LogResponse(RequestContext3 context, ItemDeleteRequest item)
        {
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile))
                LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + item.ResponseXmlText());
        }

        // ---- outputs ----

        /// <summary>Answers with the item (one row).</summary>
        protected internal void A(RequestContext3 context, ItemDeleteRequest item)
        {
            WriteOutput(context, item, "");
        }

        protected internal void RunRequest(RequestContext3 context, ItemDeleteRequest item)
        {
            A(context, item);
        }

        /// <summary>Writes the item as a row (rows@next, when given, is the token of the next page) and pushes it.</summary>
        protected internal void WriteOutput(RequestContext3 context, ItemDeleteRequest item, string rowsNext)
        {
            LogResponse(context, item);
            context.Hf("id", item.Id());
            context.Hf("name", item.Name());
            context.Hf("fullname", item.Config("FullName"));
            context.Hf("type", item.TypeName());
            context.Hf("description", item.Description());
            context.Hf("price", item.Price());
            context.Hf("account", item.AccountName());
            context.Hf("cogsaccount", item.CogsAccount());
            context.Hf("assetaccount", item.AssetAccount());
            context.Hf("purchasedescription", item.PurchaseDescription());
            context.Hf("purchasecost", item.PurchaseCost());
            context.Hf("quantityonhand", item.Config("QuantityOnHand"));
            context.Hf("isactive", item.Config("IsActive"));
            context.Hf("parentname", item.Config("ParentName"));
            context.Hf("parentid", item.Config("ParentId"));
            context.Hf("sublevel", item.Config("Sublevel"));
            context.Hf("editsequence", item.Config("EditSequence"));
            context.Hf("timecreated", item.Config("TimeCreated"));
            context.Hf("timemodified", item.Config("TimeModified"));
            if (StringHelper.m(context.jq("outputitem"), "lineitem"))
            {
                for (int i = 0; i < item.LineItemCount(); i++)
                {
                    context.Hf("line_itemname#", item.LineItemName(i));
                    context.Hf("line_itemid#", item.LineItemId(i));
                    context.Hf("line_quantity#", item.LineQuantity(i));
                }
            }
            SetCustomFieldValues(context, item.ResponseXmlText());
            if (!StringHelpers.mj(rowsNext))
                context.Hf("rows@next", rowsNext);
            context.XU();
        }
    }
}
