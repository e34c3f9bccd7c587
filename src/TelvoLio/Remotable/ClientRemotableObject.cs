/*
 * Lets remoting callers pass a form ID through the Cache singleton to its attached observer.
 */
using System;

namespace TelvoLio.Remotable
{
   public class ClientRemotableObject : MarshalByRefObject
   {
       public ClientRemotableObject()
       {
      
       }  
       public void SetID(int formID)
       {
           Cache.GetInstance().formID = formID;
       }
       



    }
}
