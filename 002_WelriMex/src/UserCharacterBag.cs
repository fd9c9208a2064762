using System.Collections.Generic;

using DCClient.Data;
using WelriMex.Logic;

/// <summary>
/// User inventory.
/// </summary>
public class UserCharacterBag
{
    /// <summary>
    /// Gets or sets the characters.
    /// </summary>
    /// <value>The characters.</value>
    public List<ClientCharacter> Characters { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserCharacterBag"/> class.
    /// </summary>
    public UserCharacterBag()
    {
        this.Characters = new List<ClientCharacter>();
    }

    /// <summary>
    /// Adds the character.
    /// </summary>
    /// <param name="character">Character.</param>
    public void AddCharacter(ClientCharacter character)
    {
        this.Characters.Add(character);
    }

	public void AddCharacter (CharacterInfo characterInfo)
	{
		// Creates a new client character from the server-provided ids.
		this.Characters.Add(new ClientCharacter(characterInfo.characterId, characterInfo.dataId));
	}

    /// <summary>
    /// Removes the character.
    /// </summary>
    /// <param name="character">Character.</param>
    public void RemoveCharacter(ClientCharacter character)
    {
        this.Characters.Remove(character);
    }

    /// <summary>
    /// Removes all characters.
    /// </summary>
    public void RemoveAllCharacters()
    {
        this.Characters.Clear();
    }

    /// <summary>
    /// Gets the selected character.
    /// </summary>
    /// <returns>The selected character.</returns>
    /// <param name="index">Index.</param>
    public ClientCharacter GetSelectedCharacter(int index)
    {
        // An index out of range throws an exception.
        return this.Characters[index];
    }

    /// <summary>
    /// The ulong overload matches by character id and the int overload matches by data id, so the
    /// type of the argument selects which one runs. Both return the first match or null.
    /// </summary>
    public ClientCharacter FindCharacter(ulong characterId)
	{
		return this.Characters.Find(character => characterId == character.CharacterId);
	}

    public ClientCharacter FindCharacter(int dataId)
	{
		return this.Characters.Find(character => dataId == character.DataId);
	}

	public ClientCharacter UpdateCharacter (CharacterInfo characterInfo)
	{
		// If the id is not present, FindIndex returns -1 and the indexer throws an exception.
		int findIndex = this.Characters.FindIndex (character => characterInfo.characterId == character.CharacterId);
		this.Characters [findIndex].UpdateCharacter(new ClientCharacter(characterInfo.characterId, characterInfo.dataId));

		return this.Characters[findIndex];
	}
}
