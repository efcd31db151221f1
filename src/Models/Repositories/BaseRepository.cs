/*
 * Generic data access over one entity set of the SyvaTraDbContext it is given. Add, Update and
 * Delete only stage changes in that context, and nothing reaches the database until SaveChanges
 * runs. The repository disposes the context, so a context passed in should not be shared with
 * other code that outlives it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.Entity;
using SyvaTra.Models;

namespace SyvaTra.Models.Repositories
{
    public class Repository<T> : IDisposable where T : class
    {
        private readonly SyvaTraDbContext _context;

        protected DbSet<T> DbSet { get; set; }

        private bool _disposed = false;

        public Repository (SyvaTraDbContext context)
        {

            _context = context;
            DbSet = context.Set<T>();
        }


        public List<T> GetAll ()

        {
            return DbSet.ToList();
        }

        public T Get(int? id)
        {
            return DbSet.Find(id);
        }

        public void Add(T entity)
        {
            DbSet.Add(entity);
        }


        /// <summary>
        /// Setting the state to Modified attaches a detached entity and marks every property
        /// changed, so SaveChanges writes all columns.
        /// </summary>
        public virtual void Update(T entity) {
            _context.Entry(entity).State = EntityState.Modified;
        }

        

        public void Delete(int id)
        {

            DbSet.Remove(DbSet.Find(id));
        }

        public void SaveChanges()
        {
            _context.SaveChanges();
        }

        /// <summary>
        /// The flag makes repeated Dispose calls harmless, because later calls skip the context.
        /// </summary>
        public void Dispose()
        {
            if(!_disposed)
            {
                _context.Dispose();
                _disposed = true;
            }
            
        }

    
    }
    
  
    

}
