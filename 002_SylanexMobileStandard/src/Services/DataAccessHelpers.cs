/*
 * Keeps one SQLite connection per instance and uses it to read and write rows of a single model
 * type T, with the database file chosen by a DatabaseOption. The constructor opens the file that
 * DatabasePath resolves under App.DbPath. Each read or write method goes through that connection,
 * and Close releases it, so an instance cannot be reused after Close. Writes that change data call
 * Commit right after the change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using SQLite;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Services
{
    /// <summary>
    /// T needs a parameterless constructor because sqlite-net's Table&lt;T&gt; and
    /// CreateTable&lt;T&gt; build row objects by creating new T instances.
    /// </summary>
    public class DataAccessHelpers<T> where T : new()
    {
        private readonly SQLiteConnection _db;

        public DataAccessHelpers(DatabaseOption option)
        {
            _db = new SQLiteConnection(DatabasePath(option), true);

        }

        public void CreateTable()
        {
            _db.CreateTable<T>();
            _db.Commit();

        }
        /// <summary>
        /// Returns the first matching row, or default(T) when nothing matches, so callers must
        /// check for null before using the result.
        /// </summary>
        public T GetItemByQuery(Expression<Func<T, bool>> query)
        {
            return _db.Table<T>().Where(query).FirstOrDefault();
        }

        public List<T> GetList()
        {
            return _db.Table<T>().ToList();
        }

        public List<T> GetListByQuery(Expression<Func<T, bool>> query)
        {
            return _db.Table<T>().Where(query).ToList();
        }

        public void Remove(Expression<Func<T, bool>> query)
        {
            // The first action runs on iOS and deletes matching rows one at a time; the second
            // (the default) runs on other platforms and deletes them in one query.
            Device.OnPlatform(() =>
            {
                foreach (T item in _db.Table<T>().Where(query))
                    _db.Delete(item);
            },
                Default: () =>
                {
                    _db.Table<T>().Delete(query);
                });
            _db.Commit();
        }

        public void RemoveAll()
        {
            _db.DeleteAll<T>();
            _db.Commit();
        }

        public void Add(T obj)
        {
            _db.Insert(obj);
            _db.Commit();
        }

        public void Update(T obj)
        {
            _db.Update(obj);
            _db.Commit();
        }

        /// <summary>
        /// Upsert: if any stored row satisfies query, obj overwrites the row with its primary key;
        /// otherwise obj is inserted. Because query is a Func rather than an Expression, rows are
        /// enumerated and tested in memory. A null obj changes nothing in either branch. Example:
        /// Set for a property with no stored row finds no match and takes the insert branch.
        /// </summary>
        public void Update(T obj, Func<T, bool> query)
        {
            if (_db.Table<T>().FirstOrDefault(query) != null)
            {
                if (obj != null)
                {
                    _db.Update(obj);
                    _db.Commit();
                }
            }
            else
            {
                if (obj != null)
                {
                    _db.Insert(obj);
                    _db.Commit();
                }
            }
        }

        /// <summary>
        /// The connection is disposed right after closing, so callers open a fresh helper for each
        /// operation, as DatabaseService does.
        /// </summary>
        public void Close()
        {
            _db.Close();
            _db.Dispose();
        }

        /// <summary>
        /// Maps each option to its own file name under App.DbPath, so the three options keep
        /// separate databases.
        /// </summary>
        public static string DatabasePath(DatabaseOption option)
        {
            var fileName = "";
            switch (option)
            {
                case DatabaseOption.Sylanex:
                    {
                        fileName = "Sylanex.s3db";
                    }
                    break;
                case DatabaseOption.SylanexUser:
                    {
                        fileName = "UserSylanex.s3db";
                    }
                    break;
                case DatabaseOption.SylanexPreference:
                    {
                        fileName = "FoodPreference.s3db";
                    }
                    break;
            }
            return Path.Combine(App.DbPath, fileName);
        }

    }
}
