/*
 * Tracks an integer health pool that starts full. reduceHealth subtracts points and recomputes the
 * death flag, regenerateHealth adds one point per call, and the setters overwrite health or the
 * flag directly.
 */
using System;

    public class PlayerHealth {
    
    private int currentHealth;
    private int totalhealth;
    private bool isDead;
    protected EventHandler eventHandler;

    public PlayerHealth(int totalhealth)
    {
        this.totalhealth = totalhealth;
        currentHealth = totalhealth;
        isDead = false;
    }

    public int getTotalHealth()
    {
        return totalhealth;
    }

    public int getCurrentHealth()
    {
        return currentHealth;
    }

    public void setCurrentHealth(int health)
    {
        currentHealth = health;
    }

    public void reduceHealth(int healthDecrement)
    {
        // Damage applies only while health is above zero and can overshoot. For example, 5 minus 8
        // leaves -3 and marks the player dead.
        if (currentHealth > 0)
        {
            currentHealth = currentHealth - healthDecrement;
            isDead = checkDeathStatus();
        }
    }
    public void regenerateHealth()
    {
        // The cap is the literal 100, not totalhealth.
        if (currentHealth < 100)
        {
			currentHealth++;
        }
    }

    public bool getDeathStatus()
    {
        return isDead;
    }

    public void setDeathStatus(bool deathStatus)
    {
        isDead = deathStatus;
    }

    private bool checkDeathStatus()
    {
        if (currentHealth <= 0)
            return true;

        return false;
    }
}
