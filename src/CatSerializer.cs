/*
 * Bundles the list of Cat objects with a timestamp for serialization; the parameterless
 * constructor leaves both unset, while the list constructor stamps the current local time.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Holds the serializeable fields for every Cat object
/// </summary>
public class CatSerializer
{
    List<Cat> _catData;
    public List<Cat> catData
    {
        get
        {
            return _catData;
        }
        set
        {
            _catData = value;
        }
    }

    DateTime _appPauseTime;
    public DateTime appPauseTime
    {
        get
        {
            return _appPauseTime;
        }
        set
        {
            _appPauseTime = value;
        }
    }

    public CatSerializer() { }

    public CatSerializer(List<Cat> cats)
    {
        catData = cats;
        appPauseTime = DateTime.Now;
    }
}
