using System;

/// <summary>
/// Holds the default initialization of each of the 7 uniques cats
/// </summary>
public class Cat
{

    #region Public Properties
    /// <summary>
    /// cat variants
    /// </summary>
    /// <returns>catNo</returns>
    public int catNo { get; set; }

    /// <summary>
    /// cat hat variants
    /// </summary>
    /// <returns>currHat</returns>
    public int currHat { get; set; }

    /// <summary>
    /// cat glasses variants
    /// </summary>
    /// <returns>currGlasses</returns>
    public int currGlasses { get; set; }

    /// <summary>
    /// cat shoes variants
    /// </summary>
    /// <returns>currShoes</returns>
    public int currShoes { get; set; }

    /// <summary>
    /// this is for checking the cats are locked or unlocked, 
    /// if the cat is unlocked then we will update here in the database
    /// </summary>
    /// <returns>Returns true if it is unlocked</returns>
    public Boolean catUnlocked { get; set; }

    #endregion

    #region Public Fields

    /// <summary>
    /// cat hats
    /// </summary>
    /// 
    public Boolean[] unlockedHats = new Boolean[6];

    /// <summary>
    /// cat glasses
    /// </summary>
    /// 
    public Boolean[] unlockedGlasses = new Boolean[5];

    /// <summary>
    /// cat shoes
    /// </summary>
    /// 
    public Boolean[] unlockedShoes = new Boolean[5];

    #endregion

    #region Constructor

    /// <summary>
    /// initial setup of default variables for a new cat
    /// </summary>
    /// <returns>Default value for cats</returns>

    public Cat()
    {
        //initial setup of variables for a new cat
        catNo = 0;
        // -1 is outside every unlocked array, so a new cat has nothing selected; valid hat indexes
        // are 0-5, and glasses and shoes are 0-4.
        currHat = -1;
        currGlasses = -1;
        currShoes = -1;
        // A new cat starts locked, and its unlocked item arrays start all false.
        catUnlocked = false;
    }
    #endregion
}
