/*
 * Declares a disposable unit of work that callers commit or roll back.
 */
using System;

namespace Calvalin.E3.Model.Base.Interface
{
	public interface ITransaction : IDisposable
	{
		void Commit();
		void Rollback();
	}
}
