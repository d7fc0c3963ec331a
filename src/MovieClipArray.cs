/*
 * Array-backed list of MovieClip references, with length marking how many leading slots are in use
 * and capacity growing in STEP_UNIT steps. SymbolManager pushes released clips into one of these
 * and pops them back out when it builds new symbols.
 */
using System;
using UnityEngine;

[Serializable]
public class MovieClipArray {
    public int START_UNIT = 10 ;
    public int STEP_UNIT  = 10;
    public MovieClip[] vectorArray ;
    public int length = 0 ;

    public virtual void AddObject( MovieClip obj ) {
        if( vectorArray == null )
            vectorArray = new MovieClip[START_UNIT] ;
        // The array is allocated lazily on first add using START_UNIT; changing START_UNIT after
        // that has no effect. Growth copies every slot, used or not.
        vectorArray[length] = obj;
        length++;
        if( length >= vectorArray.Length )
        {
            MovieClip[] buffer = new MovieClip[vectorArray.Length + STEP_UNIT] ;
            for( int i = 0 ; i < vectorArray.Length ; i++ )
                buffer[i] = vectorArray[i] ;
            vectorArray = buffer ; // copy reference
        }
    }

    public virtual void RemoveObject( MovieClip obj ) {
        bool found = false ;
        int i = 0;
        for( i=0; i< length; i++)
        {
        	// Only the first occurrence is removed. If there is no match, the list is left as it
        	// was and a warning is logged.
        	if( !found && vectorArray[i] == obj )
        	    found = true ;
        	if( found )
        	    vectorArray[i] = vectorArray[i+1] ;
        }
        if( found ) {
    	    vectorArray[i] = null;
    	    length--;
        }
        else
            Debug.Log("WARNING :: MovieClipArray::RemoveObject :: Object not found not found");
    }

    public virtual void RemoveAt( int index ) {
    	// Example: with [a,b,c,d] and index 0, the items become [b,c,d] and length drops from 4 to
    	// 3.
    	int i = index;
    	for(; i < length - 1; i++)
    		vectorArray[i] = vectorArray[i+1] ;
	    vectorArray[i] = null;
	    length--;
    }

    public virtual bool Contains( MovieClip c) {
        for( int i=0; i< length; i++)
        {
        	if( vectorArray[i] == c )
        	    return true ;
        }
        return false ;
    }

    public virtual void Clear() {
        for( int i=0; i< length; i++)
        	vectorArray[i] = null ;
        length = 0 ;
    }

    public virtual void AddIfNotIn( MovieClip obj ) {
		if ( Contains(obj) ) return;
		AddObject(obj);
	}

	public virtual void push(MovieClip o) { AddObject(o); }

	public virtual MovieClip shift() {
        MovieClip o = vectorArray[0] ;
		int i = 0;
		for(; i < length - 1; i++)
            vectorArray[i] = vectorArray[i + 1] ;
		vectorArray[i] = null;
	    length--;
	    return o ;
	}

	public virtual MovieClip pop() {

	    // Returns null on an empty list; otherwise it clears the vacated last slot so the array no
	    // longer holds that clip.
	    if( length <= 0 )
	        return null ;
        length--;
        MovieClip o = vectorArray[length] ;
        vectorArray[length] = null;
	    return o ;
	}

	public virtual int GetIndex( MovieClip obj ) {
        for( int i=0; i< length; i++)
        {
        	if( vectorArray[i] == obj )
        	    return i ;
        }
        return -1 ;
    }


}
