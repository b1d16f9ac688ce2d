// Stand-in for SQLiteNetExtensions' extension methods (2.x API) over sqlite-net's SQLiteConnection:
// read, insert, update and delete of an object together with its OneToMany / ManyToOne relationships.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Extensions
{
    public static class RelationshipExtensions
    {
        /// <summary>
        /// Get by primary key (a missing row throws InvalidOperationException), then every
        /// relationship one level deep; with recursive, on from there through CascadeRead ones.
        /// </summary>
        public static T GetWithChildren<T>(this SQLiteConnection conn, object pk, bool recursive = false) where T : new()
        {
            var element = conn.Get<T>(pk);
            LoadChildren(conn, element, false, recursive);
            return element;
        }

        public static List<T> GetAllWithChildren<T>(this SQLiteConnection conn, Expression<Func<T, bool>> filter = null, bool recursive = false) where T : new()
        {
            var elements = (filter == null ? conn.Table<T>() : conn.Table<T>().Where(filter)).ToList();
            foreach (var element in elements)
                LoadChildren(conn, element, false, recursive);
            return elements;
        }

        /// <summary>
        /// Writes the object (a still-zero autoincrement key gets a new id), then its CascadeInsert
        /// children (with recursive, their own children too), then links them as UpdateWithChildren does.
        /// </summary>
        public static void InsertOrReplaceWithChildren(this SQLiteConnection conn, object element, bool recursive = false)
        {
            InsertElement(conn, element);
            foreach (var (prop, rel) in Relationships(element.GetType()))
            {
                var value = prop.GetValue(element);
                if (value == null || !rel.CascadeOperations.HasFlag(CascadeOperation.CascadeInsert)) continue;
                foreach (var child in value as IEnumerable ?? new[] { value })
                {
                    if (recursive) InsertOrReplaceWithChildren(conn, child, true);
                    else InsertElement(conn, child);
                }
            }
            conn.UpdateWithChildren(element);
        }

        /// <summary>
        /// Sets each ManyToOne key from the related object (null when none is held), updates the
        /// row, and makes each OneToMany in the database match the list held in memory.
        /// </summary>
        public static void UpdateWithChildren(this SQLiteConnection conn, object element)
        {
            var type = element.GetType();
            foreach (var (prop, rel) in Relationships(type).Where(r => r.Item2 is ManyToOneAttribute))
            {
                var related = prop.GetValue(element);
                ForeignKey(type, prop.PropertyType).SetValue(element, related == null ? null : PkValue(conn, related));
            }
            conn.Update(element);
            var pk = PkValue(conn, element);
            foreach (var (prop, rel) in Relationships(type).Where(r => r.Item2 is OneToManyAttribute))
            {
                var childType = prop.PropertyType.GetGenericArguments()[0];
                var map = conn.GetMapping(childType);
                var fk = ForeignKey(childType, type);
                var fkColumn = map.FindColumnWithPropertyName(fk.Name).Name;
                conn.Execute($"update \"{map.TableName}\" set \"{fkColumn}\" = NULL where \"{fkColumn}\" = ?", pk);
                var keys = new List<object>();
                foreach (var child in (IEnumerable)prop.GetValue(element) ?? new object[0])
                {
                    fk.SetValue(child, pk);
                    Inverse(childType, rel)?.SetValue(child, element);
                    keys.Add(map.PK.GetValue(child));
                }
                for (int i = 0; i < keys.Count; i += 500)
                {
                    var chunk = keys.Skip(i).Take(500).ToList();
                    var marks = string.Join(",", chunk.Select(_ => "?"));
                    conn.Execute($"update \"{map.TableName}\" set \"{fkColumn}\" = ? where \"{map.PK.Name}\" in ({marks})",
                        new[] { pk }.Concat(chunk).ToArray());
                }
            }
        }

        /// <summary>With recursive, the CascadeDelete children held in memory go too.</summary>
        public static void Delete(this SQLiteConnection conn, object element, bool recursive)
        {
            if (recursive)
                foreach (var (prop, rel) in Relationships(element.GetType()))
                {
                    var value = prop.GetValue(element);
                    if (value == null || !rel.CascadeOperations.HasFlag(CascadeOperation.CascadeDelete)) continue;
                    foreach (var child in value as IEnumerable ?? new[] { value })
                        conn.Delete(child, true);
                }
            conn.Delete(element);
        }

        private static void LoadChildren(SQLiteConnection conn, object element, bool onlyCascadeRead, bool recursive)
        {
            var type = element.GetType();
            foreach (var (prop, rel) in Relationships(type))
            {
                if (onlyCascadeRead && !rel.CascadeOperations.HasFlag(CascadeOperation.CascadeRead)) continue;
                var loaded = new List<object>();
                // Here every relationship other than OneToMany is read as ManyToOne.
                // SQLiteNetExtensions also handles OneToOne, ManyToMany and TextBlob
                // relationships, each in its own way.
                if (rel is OneToManyAttribute)
                {
                    var childType = prop.PropertyType.GetGenericArguments()[0];
                    var map = conn.GetMapping(childType);
                    var fkColumn = map.FindColumnWithPropertyName(ForeignKey(childType, type).Name).Name;
                    var inverse = Inverse(childType, rel);
                    var list = (IList)Activator.CreateInstance(prop.PropertyType);
                    foreach (var child in conn.Query(map, $"select * from \"{map.TableName}\" where \"{fkColumn}\" = ?", PkValue(conn, element)))
                    {
                        inverse?.SetValue(child, element);
                        list.Add(child);
                        loaded.Add(child);
                    }
                    prop.SetValue(element, list);
                }
                else
                {
                    var key = ForeignKey(type, prop.PropertyType).GetValue(element);
                    var related = key == null ? null : conn.Find(key, conn.GetMapping(prop.PropertyType));
                    prop.SetValue(element, related);
                    if (related != null) loaded.Add(related);
                }
                if (recursive)
                    foreach (var child in loaded)
                        LoadChildren(conn, child, true, true);
            }
        }

        private static void InsertElement(SQLiteConnection conn, object element)
        {
            var pk = conn.GetMapping(element.GetType()).PK;
            if (pk != null && pk.IsAutoInc && Convert.ToInt64(pk.GetValue(element)) == 0)
                conn.Insert(element);
            else
                conn.InsertOrReplace(element);
        }

        private static IEnumerable<(PropertyInfo, RelationshipAttribute)> Relationships(Type type)
            => type.GetProperties()
                .Select(p => (p, p.GetCustomAttribute<RelationshipAttribute>(true)))
                .Where(r => r.Item2 != null)
                .ToList();

        /// <summary>The property of <paramref name="type"/> marked [ForeignKey] to <paramref name="target"/>.</summary>
        private static PropertyInfo ForeignKey(Type type, Type target)
            => type.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<ForeignKeyAttribute>(true)?.ForeignType.IsAssignableFrom(target) == true)
               ?? throw new InvalidOperationException("No foreign key to " + target.Name + " on " + type.Name);

        private static PropertyInfo Inverse(Type childType, RelationshipAttribute rel)
            => rel.InverseProperty == null ? null : childType.GetProperty(rel.InverseProperty);

        private static object PkValue(SQLiteConnection conn, object element)
            => conn.GetMapping(element.GetType()).PK.GetValue(element);
    }
}
