using System;
using System.Collections;
/*
 * Desc: Contains a Hashtable containing props unlock information with object name as key and true/false as value
 * showing the unlock status of the props along with its unlock time stamp 
 */
public class DecorationPropsSerializer
{
    Hashtable _propsData;
    public Hashtable propsData
    {
        get
        {
            return _propsData;
        }
        set
        {
            _propsData = value;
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

    public DecorationPropsSerializer() { }

    public DecorationPropsSerializer(Hashtable props)
    {
        // Keeps the caller's table reference, not a copy.
        propsData = props;
        // The pause time is taken at construction, so create this when saving.
        appPauseTime = DateTime.Now;
    }
}
