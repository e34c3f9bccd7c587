namespace QuickBooksConnector
{
    /// <summary>
    /// The employee component the employee operations use (AddEmployeeHandler, EmployeeSearch, GetEmployee,
    /// EmployeeUpdateRequest, DeleteEmployee, through EmployeeMessageHandler) and the purchase orders use to read an
    /// employee's address: the connector's Employee record with its payroll information (pay period, class, time data,
    /// sick and vacation hours) and earnings (by index).
    /// </summary>
    internal sealed class EmployeeRecord : ObjectComponent<Employee>
    {
        public EmployeeRecord() : base(new Employee(null, new object()))
        {
        }

        private LineCollection Earnings { get { return Record.payrollInfo.earnings; } }

        private HoursItem Sick { get { return Record.GetSickHours(); } }

        private HoursItem Vacation { get { return Record.GetVacationHours(); } }

        // ---- connection, settings and requests ----

        public string Kz(string setting) { return Config(setting); }
        public string AddSetting(string setting) { return Config(setting); }
        public void Ky(string connection) { SetConnection(connection); }
        public void KP(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds, modifies (read first by its id) and deletes the employee.</summary>
        public void Build() { AddObject(); }
        public void Mf() { UpdateObject(); }
        public void Mr() { DeleteObject(); }

        /// <summary>Reads the employee of the id, or of the name; loads one a search returned (its EmployeeRet).</summary>
        public void ws(string id) { GetObject(id); }
        public void wK(string name) { Record.GetByName(name); }
        public void KV(string xml) { LoadResponse(xml); }

        public string GetRequestXml() { return RequestXml(); }
        public string Hr() { return RequestXml(); }
        public string MI() { return ResponseXml(); }
        public void n(string name, string value) { SetCustomField(name, value); }

        // ---- fields ----

        public string MH() { return Record.IsExporting(); }
        public void m(string name) { Record.ImportAcctSync(name); }
        public string J() { return Record.GetFullName(); }
        public void J(bool value) { Record.SetIsActive(value); }
        public bool Hd() { return Record.ModRequestEnd(); }
        public void y(string value) { Record.SetAccountNumber(value); }
        public string c() { return Record.GetRootElementName(); }
        public void V(string xml) { Record.SetAddress(xml); }
        public string S() { return Record.Config("Address"); }
        public void P(string value) { Record.GetCustomValue(value); }
        public string d() { return Record.IsSslEnabled(); }
        public void c(string value) { Record.BuildGetQuery(value); }
        public string T() { return Record.ExportXml(); }
        public void KU(string value) { Record.Ignore(value); }
        public string HJ() { return Record.EnsureServiceStarted(); }
        public void Kc(string value) { Record.SetSsn(value); }
        public string Md() { return Record.ExportWebRequest(); }
        public void Ks(string value) { Record.SetNotes(value); }
        public string HP() { return Record.GetResponseXml(); }
        public void h(string date) { Record.SetHiredDate(date); }
        public string HS() { return Record.GetHiredDate(); }
        public void Kq(string date) { Record.SetReleasedDate(date); }
        public string MM() { return Record.GetReleasedDate(); }

        /// <summary>Employee type: 0 not set, 1 regular, 2 officer, 3 statutory, 4 owner. Gender: 0, 1 male, 2 female.</summary>
        public void i(int type) { Record.SetEmployeeType(type); }
        public int r() { return Record.HasSessionTicket(); }
        public void g(int gender) { Record.SetGender(gender); }
        public int Hc() { return Record.GetGender(); }

        // ---- payroll ----

        /// <summary>Pay period: 0 not set, 1 daily ... 7 yearly. Time data for paychecks: 0 not set, 1 use, 2 do not use.</summary>
        public void KK(int period) { Record.SetPayrollPayPeriod(period); }
        public int Hy() { return Record.BuildRequest(); }
        public void Km(int mode) { Record.SetPayrollUseTimeDataMode(mode); }
        public int MP() { return Record.GetPayrollUseTimeDataMode(); }
        public void Kf(string name) { Record.SetPayrollClassName(name); }
        public string HT() { return Record.GetPayrollClassName(); }
        public void Kw(string id) { Record.SetPayrollClassId(id); }
        public string Hb() { return Record.GetPayrollClassId(); }

        /// <summary>Sick hours: accrual period (0 not set, 1 beginning of year, 2 every hour on paycheck, 3 every paycheck) and hours.</summary>
        public void KT(int period) { Sick.SetAccrualPeriod(period); }
        public int ML() { return Sick.GetMinLength(); }
        public void Kn(string date) { Sick.SetRefName(date); }
        public string MK() { return Sick.GetAccrualStartDate(); }
        public void Kr(string hours) { Sick.SetElementName(hours); }
        public string MU() { return Sick.MarkAsSet(); }
        public void Kl(string hours) { Sick.SetHoursAvailable(hours); }
        public string Ma() { return Sick.MarkAsLocked(); }
        public void Ko(string hours) { Sick.SetMaximumHours(hours); }
        public string Me() { return Sick.GetMaximumHours(); }
        public void Kb(string hours) { Sick.SetDependsOn(hours); }
        public string MS() { return Sick.IsOwnerReady(); }
        public void Ka(bool value) { Sick.SetResettingEachYear(value); }
        public bool Mc() { return Sick.IsResettingEachYear(); }

        /// <summary>Vacation hours, as the sick hours.</summary>
        public void Ki(int period) { Vacation.SetAccrualPeriod(period); }
        public int My() { return Vacation.GetMinLength(); }
        public void Ke(string date) { Vacation.SetRefName(date); }
        public string Mo() { return Vacation.GetAccrualStartDate(); }
        public void KD(string hours) { Vacation.SetElementName(hours); }
        public string Mb() { return Vacation.MarkAsSet(); }
        public void Kg(string hours) { Vacation.SetHoursAvailable(hours); }
        public string Mq() { return Vacation.MarkAsLocked(); }
        public void Kh(string hours) { Vacation.SetMaximumHours(hours); }
        public string Mv() { return Vacation.GetMaximumHours(); }
        public void KX(string hours) { Vacation.SetDependsOn(hours); }
        public string MN() { return Vacation.IsOwnerReady(); }
        public void KJ(bool value) { Vacation.SetResettingEachYear(value); }
        public bool MT() { return Vacation.IsResettingEachYear(); }

        // ---- earnings ----

        public int b() { return Count(Earnings); }
        public void y() { AddChild(Earnings); }
        public void P() { ClearChildren(Earnings); }
        public void T(int index) { RemoveChild(Earnings, index); }
        public string b(int index) { return ChildRef(Earnings, index, "PayrollItemWage", false); }
        public void h(int index, string value) { SetChildRef(Earnings, index, "PayrollItemWage", false, value); }
        public string l(int index) { return ChildRef(Earnings, index, "PayrollItemWage", true); }
        public void O(int index, string value) { SetChildRef(Earnings, index, "PayrollItemWage", true, value); }
        public string n(int index) { return ChildValue(Earnings, index, "Rate"); }
        public void F(int index, string value) { SetChildValue(Earnings, index, "Rate", value); }
        public string r(int index) { return ChildValue(Earnings, index, "RatePercent"); }
        public void r(int index, string value) { SetChildValue(Earnings, index, "RatePercent", value); }
    }
}
