/*
 * Provides two resolve callbacks plus one assembly loaded up front, all keyed by a resource name
 * taken from Singleton014's assembly. The static constructor hands both callbacks over before it
 * loads that assembly, so ResolveFromPreloaded can be called while the field is still null.
 */
using System;
using TelvoLio.Utility;
using TelvoLio.Core;

namespace DataAccess {
internal   sealed class AssemblyResolver {
private static readonly System.Reflection.Assembly preloadedAssembly;

     static AssemblyResolver() {
Singleton006.Apply(AppContext.Invoke(), new System.ResolveEventHandler(ResolveFromPreloaded));
ResolveHookRegistrar.Apply(AppContext.Invoke(), new System.ResolveEventHandler(ResolveEmbedded));
System.Reflection.Assembly assemblySite = Singleton014.Invoke();
string resourceName = GetResourceName(assemblySite);

preloadedAssembly = EmbeddedAssemblyLoader.Invoke(resourceName);

}

   public AssemblyResolver() {
}

 /// <summary>
 /// Calling this empty method is enough to make the static constructor run, once, before the call
 /// returns.
 /// </summary>
 internal static          void           EnsureLoaded(){
}

 static          System.Reflection.Assembly     ResolveEmbedded(         object      sender,
         System.ResolveEventArgs args 
){
System.Reflection.Assembly assemblySite = Singleton014.Invoke();
string resourceName = GetResourceName(assemblySite);

if (SingletonHolder043.Apply(ResolveArgsName.Apply(args), resourceName)) {
System.IO.Stream stream = SingletonHolder0683.Apply(assemblySite, resourceName);
byte[] buffer = StreamDecoder.ReadAll(97L, stream);

return AssemblyLoader.Invoke(buffer);
}
return null;
}

 /// <summary>
 /// Keeps only the text before the first comma, so "Alpha, Culture=neutral" gives "Alpha"; a string
 /// with no comma is kept whole.
 /// </summary>
 static          string         GetResourceName(         System.Reflection.Assembly assembly                      ){            string        result = AssemblyNameReader.Apply(assembly);
int pos = SingletonHolder104.Apply(result, ',');
if (pos >= 0) {
result = SingletonHolder144.Apply(result, 0, pos);
}

return InstanceHolder118.Invoke(result, '&');
}

 static          System.Reflection.Assembly     ResolveFromPreloaded(         object      sender,
         System.ResolveEventArgs args 
){
// With no preloaded assembly, the final return yields null as well.
if (null != preloadedAssembly) {
foreach(string filename in Singleton124.Apply(preloadedAssembly)) {
if(SingletonHolder0272.Invoke(filename, ResolveArgsName.Apply(args))) {
return preloadedAssembly;
}
}return null;
}

return preloadedAssembly;
}

}
}
