/*
 * Shared XPObject base. Its session constructor binds an object to a given session.
 */
using System;
using DevExpress.Xpo;


namespace Quantify.Framework
{
	[Serializable()]
	public class QXpoPersistent : XPObject
	{

		public QXpoPersistent() {}

		public QXpoPersistent(Session session) : base(session){}
	}
}
