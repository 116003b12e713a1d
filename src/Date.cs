/*
 * A Date wraps one private DateTime, which the constructor leaves at its default.
 */
using System;
public class Date
{
    private DateTime time;

    public Date()
    {
    
    }

}
