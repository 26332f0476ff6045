/*
 * Exposes match data read-only. Both GET actions hand off to the injected WedstrijdsRepository and
 * wrap the list in a 200, while any exception becomes a 500 carrying a Dutch apology plus the
 * exception text.
 */
using QuadeTra.API.Repositories;
using QuadeTra.Applicatie.DTOs;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace QuadeTra.API.Controllers;

[Route("api/[controller]")]
[ApiController]
public class WedstrijdsController : ControllerBase
{

    public readonly WedstrijdsRepository wedstrijdsRepository;

    public WedstrijdsController(WedstrijdsRepository wedstrijdsRepository)
    {
        this.wedstrijdsRepository = wedstrijdsRepository;
    }


    /// <summary>
    /// The leading slash makes this route absolute, so the URL is /Wedstrijden/All without the
    /// class-level api/[controller] prefix.
    /// </summary>
    [HttpGet("/Wedstrijden/All")]
    public ActionResult<IEnumerable<WedstrijdsListItem>> GetWedstrijden()
    {
        try
        {
            var alleWedstrijden = wedstrijdsRepository.getAll();
            return Ok(alleWedstrijden);
        }
        catch (System.Exception error)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, "Sorry, Er is iets mis gegaan in aan onze kant. Probeer het opnieuw. Of Contacteer onze IT afdeling. Error:" + error);
        }
    }

    /// <summary>
    /// This is also an absolute route, served at /Wedstrijden/ById/{id}. It returns a list rather
    /// than one item, so an unknown id yields 200 with an empty array, not 404.
    /// </summary>
    [HttpGet("/Wedstrijden/ById/{id}")]
    public ActionResult<IEnumerable<WedstrijdsListItem>> GetWedstrijdenById(int id)
    {
        try
        {
            var alleWedstrijden = wedstrijdsRepository.getById(id);
            return Ok(alleWedstrijden);
        }
        catch (System.Exception error)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, "Sorry, Er is iets mis gegaan in aan onze kant. Probeer het opnieuw. Of Contacteer onze IT afdeling. Error:" + error);
        }
    }





}
