/*
 * Keeps one shared list of ClrTrack values, built when the type initializes and reached only
 * through Instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Collections.Generic;

namespace Lorrovan.Data
{
[DefaultMember("Item")] internal class SingletonTracksCollection : List<ClrTrack>
{
  private static readonly SingletonTracksCollection m_instance = new SingletonTracksCollection();

  private SingletonTracksCollection(SingletonTracksCollection other)
  {
    // Calling this overload always throws, so copying cannot create a second instance.
    throw new InvalidOperationException("singleton cannot be copy-constructed");
  }

  private SingletonTracksCollection()
  {
  }

  public static SingletonTracksCollection Instance
  {
    get
    {
      // Every caller gets the same list, so changes made through it are shared.
      return m_instance;
    }
  }
}
}
