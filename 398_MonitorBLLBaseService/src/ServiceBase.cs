/*
 * Gives derived services a context built around a new Ioc container, and resolves types through
 * it, constructing them directly when the context holds no container.
 */
using Monitor.Ioc;

namespace Monitor.BLL.BaseService
{
    public class ServiceBase
    {
        private ServiceContext _context;
        protected ServiceContext Context
        {
            get { return _context; }
        }

        public ServiceBase()
        {
            _context = new ServiceContext(new Monitor.Ioc.Ioc());
        }

        public T GetInstance<T>() where T : new()
        {
            if (_context.Ioc != null)
            {
                return _context.Ioc.GetInstance<T>();
            }
            else
            {
                // The new() constraint on T is what permits this direct construction.
                return new T();
            }
        }
    }
}
