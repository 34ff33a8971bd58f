/*
 * Resolves named registrations from a lifetime scope that is supplied after construction, so
 * GetInstance needs SetScope to have been called first, as Program does.
 */
using Autofac;
using IxneRex.Services;

namespace Beldevex
{
    internal class DependencyInjectionService:IDependencyInjectionService
    {
        private ILifetimeScope m_oDIScope;
     

        public DependencyInjectionService()
        {
        }

        public T  GetInstance<T>(string strName)
        {
            return  m_oDIScope.ResolveNamed<T>(strName);
        }

        internal void SetScope(ILifetimeScope oDIScope)
        {
            m_oDIScope = oDIScope;
        }
    }
}
