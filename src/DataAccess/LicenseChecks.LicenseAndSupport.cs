/*
 * Three database checks share one pattern: each gets a DBConnect from the same string, passes it
 * to ConnectionOpener, then runs the same query through Singleton075 with check-specific arguments
 * and tests the reduced result for zero. Zero yields Singleton096's answer for a check-specific
 * string; any other value yields a fixed ConfigValues setting. Each call obtains its own
 * DBConnect.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Core;
using TelvoLio.License;

namespace DataAccess {
internal   static class LicenseChecks {
public static bool IsLicenseValid(  ) { 
// This starting value never reaches the caller, since both branches below overwrite it.
bool bResult = ConfigValues.Value(276) != 0;
TelvoLio.DBConnect db = SingletonHolder068.Invoke(ResourceStrings.Get(1894));
ConnectionOpener.Apply(db, ResourceStrings.Get(1911));
string query = ResourceStrings.Get(1938);
if(SingletonHolder010.Apply(Singleton023.Apply(Singleton075.Apply(db, query, ConfigValues.Value(280), ConfigValues.Value(284), ResourceStrings.Get(2154), ResourceStrings.Get(2185), "", ConfigValues.Value(288) != 0))) == 0) {
bResult = Singleton096.Apply(db, ResourceStrings.Get(2202));
} else {
bResult = ConfigValues.Value(292) != 0;
}
return bResult;
}

public static bool IsUpdateWindowOpen(){ 
bool bResult = ConfigValues.Value(296) != 0;
TelvoLio.DBConnect db = SingletonHolder068.Invoke(ResourceStrings.Get(1894));
ConnectionOpener.Apply(db, ResourceStrings.Get(1911));
string query = ResourceStrings.Get(1938);
if(SingletonHolder010.Apply(Singleton023.Apply(Singleton075.Apply(db, query, ConfigValues.Value(300), ConfigValues.Value(304), ResourceStrings.Get(2154), ResourceStrings.Get(2340), "", ConfigValues.Value(308) != 0))) == 0) {
bResult = Singleton096.Apply(db, ResourceStrings.Get(2353));
} else {
bResult = ConfigValues.Value(312) != 0;
}
return bResult;
}

public static bool IsSupportActive(){ 
bool bResult = ConfigValues.Value(316) != 0;
TelvoLio.DBConnect db = SingletonHolder068.Invoke(ResourceStrings.Get(1894));
ConnectionOpener.Apply(db, ResourceStrings.Get(1911));
string query = ResourceStrings.Get(1938);
// Besides its own numeric arguments, this check also passes a different fifth argument from the
// other two.
if(SingletonHolder010.Apply(Singleton023.Apply(Singleton075.Apply(db, query, ConfigValues.Value(320), ConfigValues.Value(324), ResourceStrings.Get(1238), ResourceStrings.Get(2487), "", ConfigValues.Value(328) != 0))) == 0) {
bResult = Singleton096.Apply(db, ResourceStrings.Get(2502));
} else {
bResult = ConfigValues.Value(332) != 0;
}
return bResult;
}
}
}
